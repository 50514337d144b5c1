/*
 * WPF user control whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace BraviTix
{
    public partial class Scene : UserControl
    {
        public Scene()
        {
            InitializeComponent();
        }
    }
}

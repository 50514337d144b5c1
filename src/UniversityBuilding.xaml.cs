using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace BraviTix
{
    public partial class UniversityBuilding : UserControl
    {
        public UniversityBuilding()
        {
            // Named camera, meshes and brushes stay null until this call runs.
            InitializeComponent();
        }
    }
}

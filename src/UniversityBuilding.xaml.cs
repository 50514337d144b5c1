using System.Windows.Controls;

namespace BraviTix
{
    public partial class UniversityBuilding : UserControl
    {
        public UniversityBuilding()
        {
            // Builds this control's visual tree from its paired XAML markup.
            InitializeComponent();
        }
    }
}

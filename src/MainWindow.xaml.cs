using System.Windows;
using System.Windows.Input;

namespace BraviTix
{
    public partial class MainWindow : Window
    {
        CameraLocation sceneCamera;     //Moves the Scene's camera
        CameraLocation buildingCamera;  //Moves the UniversityBuilding's camera
        Point lastPosition;             //The mouse position at the last move

        public MainWindow()
        {
            InitializeComponent();
            sceneCamera = new CameraLocation(SceneView.SceneCamera);
            buildingCamera = new CameraLocation(BuildingView.BuildingCamera);
        }

        /// <summary>
        /// The camera of the view in the selected tab
        /// </summary>
        CameraLocation selectedCamera()
        {
            return Tabs.SelectedIndex == 0 ? sceneCamera : buildingCamera;
        }

        // The window takes the mouse events, as the views get none where they are empty.
        void onMouseMove(object sender, MouseEventArgs e)
        {
            Point position = e.GetPosition(this);
            double moveX = position.X - lastPosition.X;
            double moveY = position.Y - lastPosition.Y;
            lastPosition = position;

            // Left button pans by 0.05 a pixel, right button rotates by half a degree a pixel.
            if (e.LeftButton == MouseButtonState.Pressed)
                selectedCamera().moveFocus(moveY * 0.05, moveX * 0.05);
            else if (e.RightButton == MouseButtonState.Pressed)
                selectedCamera().rotateCamera(moveX * 0.5, moveY * 0.5);
        }

        void onMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // One unit a notch; wheel up (positive delta) zooms in, which is a negative value.
            selectedCamera().zoomCamera(-e.Delta / (double)Mouse.MouseWheelDeltaForOneLine);
        }
    }
}

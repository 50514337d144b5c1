/*
 * Keeps a camera orbiting a focus point and pushes its pose to a WPF PerspectiveCamera. The state
 * is the focus point, the offset from focus to camera, and two angles. rotateCamera, zoomCamera
 * and moveFocus each change the offset or the focus, refresh the scaled direction with
 * calculateVector, and then call moveCamera. Internally Z is height, and it is swapped into WPF's
 * Y axis only when the camera is written.
 */
using System;
using System.Windows.Media.Media3D;

namespace BraviTix
{
    public class CameraLocation
    {
        Point3D focLocation;    //The camera focuses on this point
        double angle;           //The angle on the xy axis
        double angleZ;          //The angle on the z axis
        double zoomValue;       //How far the camera is from the focus point
        Vector3D difference;    //The vector from the focus point to the camera
        Vector3D vector;        //The direction vector, scaled so its largest component is 1
        PerspectiveCamera cam;

        public CameraLocation(PerspectiveCamera cam)
        {
            this.cam = cam;
            focLocation = new Point3D(0, 0, 0);
            angle = 200;
            angleZ = 15;
            difference = new Vector3D(10, 10, 10);
            // Rebuilds the offset from the starting angles (200°, 15°) and fills vector, which
            // starts as zero, before the camera is placed.
            rotateCamera(0, 0);
            moveCamera();
        }

        /// <summary>
        /// Get a vector whose largest component has a size of 1
        /// </summary>
        public void calculateVector(Vector3D difference)
        {
            // Example: an offset of (10, -20, 5) has largest magnitude 20, so vector becomes (0.5,
            // -1, 0.25).
            double biggestDiff = Math.Abs(difference.X);
            if (Math.Abs(difference.Y) > biggestDiff)
                biggestDiff = Math.Abs(difference.Y);
            if (Math.Abs(difference.Z) > biggestDiff)
                biggestDiff = Math.Abs(difference.Z);
            vector.X = difference.X / biggestDiff;
            vector.Y = difference.Y / biggestDiff;
            vector.Z = difference.Z / biggestDiff;
        }

        public void moveCamera()
        {
            // Y and Z are swapped here, so the model's height becomes WPF's vertical axis.
            cam.Position = new Point3D(focLocation.X + difference.X, focLocation.Z + difference.Z, focLocation.Y + difference.Y);
            cam.LookDirection = new Vector3D(-vector.X, -vector.Z, -vector.Y);
        }

        public void moveFocus(double move1, double move2)
        {
            // Distance of the focus from the point (3.8, -5.5). Beyond 21, only steps that bring
            // the focus closer are kept.
            double pos = pythagoras(focLocation.X - 3.8, focLocation.Y + 5.5);

            if(pos > 21)
            {
                double[] move = limitMovement(move1, move2, pos);
                move1 = move[0];
                move2 = move[1];
            }

            calculateVector(difference);
            // move1 moves along the horizontal view direction and move2 moves sideways. Because
            // vector is scaled by its largest component, step length changes with the viewing
            // angle.
            focLocation.X += (-move1 * vector.X) + (-move2 * vector.Y);
            focLocation.Y += (-move1 * vector.Y) + (move2 * vector.X);

            moveCamera();
        }

        public void zoomCamera(double zoom)
        {
            // Negative zoom shrinks the offset toward the focus. zoomValue is measured before the
            // step, so one step can pass 8 or 40.
            if(zoom < 0 && zoomValue < 8)
                zoom = 0;
            else if (zoom > 0 && zoomValue > 40)
                zoom = 0;

            difference.X += (zoom * vector.X);
            difference.Y += (zoom * vector.Y);
            difference.Z += (zoom * vector.Z);

            calculateVector(difference);
            moveCamera();
            zoomValue = pythagoras(difference.X, pythagoras(difference.Y, difference.Z));
        }

        public void rotateCamera(double angle, double angleZ)
        {
            this.angle += angle;
            // The heading wraps into 0–360, while the tilt is clamped to 2–80 degrees.
            if (this.angle > 360)
                this.angle -= 360;
            else if (this.angle < 0)
                this.angle += 360;

            this.angleZ += angleZ;
            if (this.angleZ > 80)
                this.angleZ = 80;
            else if (this.angleZ < 2)
                this.angleZ = 2;

            double xyLength = pythagoras(difference.X, difference.Y);
            difference.X = xyLength * Math.Cos(this.angle * Math.PI / 180);
            difference.Y = xyLength * Math.Sin(this.angle * Math.PI / 180);

            calculateVector(difference);

            // rotZ is the full camera distance, so tilting keeps it. Example: (10, 10, 10) at
            // 200°/15° gives rotZ 17.32, Z 4.48, X -15.72, Y -5.72.
            double rotZ = pythagoras(xyLength, difference.Z);

            difference.Z = rotZ * Math.Sin(this.angleZ * Math.PI / 180);
            double temp = rotZ * Math.Cos(this.angleZ * Math.PI / 180);
            difference.X = temp * Math.Cos(this.angle * Math.PI / 180);
            difference.Y = temp * Math.Sin(this.angle * Math.PI / 180);

            calculateVector(difference);
            zoomValue = rotZ;

            moveCamera();
        }


        private double pythagoras(double x, double y)
        {
            return Math.Sqrt(x * x + y * y);
        }

        private double[] limitMovement(double x, double y, double offset)
        {
            double[] temp = new double[2];
            temp[0] = 0;
            temp[1] = 0;

            // Predicts the focus offset after the step using the same formula as moveFocus and the
            // current vector. The step is returned unchanged if it ends closer than offset, or as
            // (0, 0) otherwise.
            double x1 = focLocation.X - 3.8 + (-x * vector.X) + (-y * vector.Y);
            double y1 = focLocation.Y + 5.5 + (-x * vector.Y) + (y * vector.X);

            if (pythagoras(x1, y1) < offset)
            {
                temp[0] = x;
                temp[1] = y;
            }

            return temp;
        }

        public double getPositionX()
        {
            return focLocation.X;
        }

        public double getPositionY()
        {
            return focLocation.Y;
        }

        public double getZoomValue()
        {
            return zoomValue;
        }
    }
}

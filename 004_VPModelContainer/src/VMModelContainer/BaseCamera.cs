/*
 * Holds the settings of one view onto a 3D scene: eye position, target point, up, left and view
 * directions, field of view and depth, scale, distance and a perspective flag, plus a view name, a
 * transform matrix and a transform string for PDF output. Each property reads or writes its own
 * field directly, with no checks and no link to any other property, so callers must keep the
 * values consistent with each other.
 */
using System.Windows.Media.Media3D;

namespace VMModelContainer
{
    public class BaseCamera
    {
        string _viewName, _transformation;
        Matrix3D _transformationMatrix;
        Point3D _cameraPosition, _targetPoint;
        Vector3D _upVector, _leftDirection, _viewDirection;
        double _fieldOfView, _fieldDepth;
        float _scaleFactor;
        double _distance;
        bool _prespective;

        public Vector3D ViewDirection { get => _viewDirection; set => _viewDirection = value; }
        public Vector3D LeftDirection { get => _leftDirection; set => _leftDirection = value; }

        public string ViewName { get => _viewName; set => _viewName = value; }
        public bool PrespectiveView { get => _prespective; set => _prespective = value; }
        public string TransformationForPdf { get => _transformation; set => _transformation = value; }

        /// <summary>
        /// Leaves every field at its default, so the camera's values must be set through the
        /// properties.
        /// </summary>
        public BaseCamera(Point3D cameraPosition, Point3D TargetPoint, Vector3D upVector)
        {

        }

        public BaseCamera()
        {

        }

        public Matrix3D TransformationMatrix { get => _transformationMatrix; set => _transformationMatrix = value; }
        public Point3D CameraPosition { get => _cameraPosition; set => _cameraPosition = value; }
        public Point3D TargetPoint { get => _targetPoint; set => _targetPoint = value; }
        public Vector3D UpVector { get => _upVector; set => _upVector = value; }
        public double FieldOfView { get => _fieldOfView; set => _fieldOfView = value; }
        public double FieldDepth { get => _fieldDepth; set => _fieldDepth = value; }
        public float ScaleFactor { get => _scaleFactor; set => _scaleFactor = value; }
        public double Distance { get => _distance; set => _distance = value; }
    }
}

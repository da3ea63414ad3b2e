// Stand-in for the HelixToolkit.Wpf package, which no registry here serves: only the members that
// src/ uses. The viewport is a plain Viewport3D (rendering is not rebuilt); the importer reads .obj files.
using System;
using System.Globalization;
using System.IO;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Media3D;

[assembly: XmlnsDefinition("http://helix-toolkit.org/wpf", "HelixToolkit.Wpf")]

namespace HelixToolkit.Wpf
{
    public class HelixViewport3D : Viewport3D
    {
        /// <summary>
        /// These four properties are only stored here and nothing reads them, whereas in
        /// HelixToolkit they set the mouse rotation gesture, axis display and zooming.
        /// </summary>
        public MouseGesture RotateGesture { get; set; }
        public bool ShowCoordinateSystem { get; set; }
        public bool ZoomAroundMouseDownPoint { get; set; }
        public bool ZoomExtentsWhenLoaded { get; set; }

        public void ResetCamera()
        {
            Camera = new PerspectiveCamera(new Point3D(0, 0, 10), new Vector3D(0, 0, -10), new Vector3D(0, 1, 0), 45);
        }
    }

    public class DefaultLights : ModelVisual3D
    {
        public DefaultLights()
        {
            Content = new Model3DGroup { Children = { new AmbientLight(Colors.DimGray), new DirectionalLight(Colors.White, new Vector3D(-1, -1, -1)) } };
        }
    }

    public class ModelImporter
    {
        public Model3D Load(string path)
        {
            // This stub reads only .obj files, unlike HelixToolkit's importer, which also handles
            // formats such as .stl and .3ds.
            if (!string.Equals(Path.GetExtension(path), ".obj", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("File format not supported: " + path);
            var mesh = new MeshGeometry3D();
            foreach (var line in File.ReadAllLines(path))
            {
                var p = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length > 3 && p[0] == "v")
                    mesh.Positions.Add(new Point3D(Number(p[1]), Number(p[2]), Number(p[3])));
                else if (p.Length > 3 && p[0] == "f")
                    for (int i = 2; i + 1 < p.Length; i++)
                    {
                        mesh.TriangleIndices.Add(Index(p[1]));
                        mesh.TriangleIndices.Add(Index(p[i]));
                        mesh.TriangleIndices.Add(Index(p[i + 1]));
                    }
            }
            return new GeometryModel3D(mesh, new DiffuseMaterial(Brushes.Gray));
        }

        static double Number(string s) => double.Parse(s, CultureInfo.InvariantCulture);

        static int Index(string s) => int.Parse(s.Split('/')[0], CultureInfo.InvariantCulture) - 1;
    }
}

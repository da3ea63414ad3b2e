/*
 * Loads a 3D model file into the HelixToolkit viewport hosted by this WPF control. loadimg imports
 * the file through Display3d, puts the result in a visual, and replaces everything the viewport
 * showed with that visual plus default lights. It then sets left-click rotation and zoom
 * behaviour, and resets the camera. Display3d returns null on any import error, after showing the
 * stack trace.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf;

namespace WpfControlLibrary1
{
    /// <summary>
    /// Interaction logic for UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();

        }



        public void loadimg(string filename)
        {
           
            var rootModel = new System.Windows.Media.Media3D.ModelVisual3D();

            

            var dl = new HelixToolkit.Wpf.DefaultLights();

            rootModel.Content = Display3d(filename);
           

            viewPort3d.RotateGesture = new MouseGesture(MouseAction.LeftClick);

            
            // Clearing first means repeated calls show only the latest model, not a growing pile
            // of models and light sets.
            viewPort3d.Children.Clear();
            viewPort3d.Children.Add(rootModel);
            viewPort3d.Children.Add(dl);
           
            viewPort3d.ShowCoordinateSystem = true;
            viewPort3d.ZoomAroundMouseDownPoint = true;
            viewPort3d.ZoomExtentsWhenLoaded = true;
            viewPort3d.ResetCamera();

            // Removes any application-wide cursor override, restoring normal cursors.
            Mouse.OverrideCursor = null;
            
        }

        private Model3D Display3d(string model)
        {
            Model3D model3D = null;

            try
            {
                var import3D = new HelixToolkit.Wpf.ModelImporter();

               
                //Load the 3D Model file.This will return a Model3D object
                model3D = import3D.Load(model);
            }
            catch (Exception e)
            {
                // Handle exception in case can not file 3D model

                MessageBox.Show("Exception Error : " + e.StackTrace);
            }

            // Null when import failed, so loadimg shows only the lights.
            return model3D;
        }

    }
}

// The image library's types are used across the program under these namespaces.
global using Zenvitor.ScreenCaptureImage;
global using Zenvitor.ScreenCapture.Drawing;
global using Zenvitor.ScreenCapture.Drawing.Fields;
global using Zenvitor.ScreenCapture.Drawing.Filters;
global using Zenvitor.ScreenCapture.Memento;

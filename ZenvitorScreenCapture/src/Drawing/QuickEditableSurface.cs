/*
 * Keeps the last-used drawing settings per drawing mode, such as colours, thickness and font size,
 * in a static table shared by every surface, and applies them to elements. DirectlyChangeField
 * stores a new value in that table and pushes it to the selected elements or to the prepared
 * undrawn element. CreateUndrawnElement seeds each new element from the table, or fills the table
 * from the element's defaults the first time a mode is used. Some modes share one entry through
 * GetPropertiesSharedMode, and brush-like cursors are chosen from the stored line thickness.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
    /// <summary>
    /// 可快速编辑命令的绘图平面抽象类
    /// </summary>
    public abstract class QuickEditableSurface : Surface
    {
        /// <summary>
        /// Thickness thresholds for GetDrawingCursor: up to 12 gives the small dot, 32 or more the
        /// large dot, and anything between them the middle dot.
        /// </summary>
        public static readonly int BrushFilterWidthThin = 12;

        public static readonly int BrushFilterWidthMiddle = 20;

        public static readonly int BrushFilterWidthThick = 32;
        /// <summary>
        /// Every drawing mode can hold their own properties, that they can share.
        /// The key is the drawing mode that holds the properties shared by its modes.
        /// </summary>

        private static Dictionary<DrawingModes, Dictionary<FieldType, object>> fieldValues = new Dictionary<DrawingModes, Dictionary<FieldType, object>>();

        /// <summary>
        /// Set the drawing properties that can be adjusted directly by the surface
        /// </summary>
        /// <param name="fieldType"></param>
        /// <param name="value"></param>
        public void DirectlyChangeField(FieldType fieldType, object value)
        {
            // Cursor mode has no table entry, so nothing is stored or applied.
            if (drawingMode == DrawingModes.Cursor)
            {
                return;
            }
            // The value is stored first, so it is kept even when the branches below apply it to no
            // element.
            UpdateFieldValues(fieldType, value);
            // With a selection, only selected elements change and the undrawn element keeps its
            // values. Without a selection, the undrawn element receives the value.
            if (!HasSelectedElements)
            {
                if (undrawnElement == null)
                {
                    // A text font-size change with no undrawn element is only stored.
                    // CreateUndrawnElement applies it later when it seeds a new element from the
                    // table.
                    if (fieldType == FieldType.FONT_SIZE && drawingMode == DrawingModes.Text)
                    {
                        return;
                    }
                    else
                    {
                        // The new element is seeded from the table, which already holds the new
                        // value, so no separate SetFieldValue call is needed.
                        CreateUndrawnElement();
                    }
                }
                else
                {
                    // An element that lacks the field is skipped.
                    if (undrawnElement.HasField(fieldType))
                    {
                        undrawnElement.SetFieldValue(fieldType, value);
                    }
                    return;
                }
            }
            else
            {
                // Elements that are not a DrawableContainer, or lack the field, are skipped.
                foreach (IDrawableContainer container in selectedElements)
                {
                    DrawableContainer dc = container as DrawableContainer;
                    if (dc == null)
                    {
                        continue;
                    }
                    if (dc.HasField(fieldType))
                    {
                        dc.SetFieldValue(fieldType, value);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the value from the undrawn element and creates that element first when absent, so
        /// the result reflects the table for the current mode. The Int and Bool variants below work
        /// the same way.
        /// </summary>
        public Color DirectlyGetFieldValueAsColor(FieldType fieldType)
        {
            if (UndrawnElement == null)
            {
                CreateUndrawnElement();
            }
            return UndrawnElement.GetFieldValueAsColor(fieldType);
        }

        public int DirectlyGetFieldValueAsInt(FieldType fieldType)
        {
            if(UndrawnElement == null)
            {
                CreateUndrawnElement();
            }
            return UndrawnElement.GetFieldValueAsInt(fieldType);
        }

        public bool DirectlyGetFieldValueAsBool(FieldType fieldType)
        {
            if (UndrawnElement == null)
            {
                CreateUndrawnElement();
            }
            return UndrawnElement.GetFieldValueAsBool(fieldType);
        }

        
        public QuickEditableSurface() : base()
        {
            // Called on every construction, so StepContainer's step-index state is reset for each
            // new surface.
            StepContainer.ResetIndex(true, 3);
        }

        /// <summary>
        /// Adds watermarks across the whole base image unless AdvanceEdit is set. AdvanceEdit is
        /// cleared on every call, so one setting suppresses watermarks for one export only.
        /// </summary>
        protected override Image GetImage(RenderMode renderMode)
        {
            Image image = base.GetImage(renderMode);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                if (!AdvanceEdit)
                {
                    PrintWatermarks(graphics, new Rectangle(0, 0, image.Width, image.Height));
                }   
                AdvanceEdit = false;
            }
            return image;
        }

        protected override void OnExporting()
        {
            base.OnExporting();
            DeselectAllElements();
        }

        /// <summary>
        /// Replaces any existing undrawn element with a new one for the current mode. If the shared
        /// mode already has a table entry, each stored value is applied, except STEP_INDEX, which
        /// always takes StepContainer.IndexType. Otherwise the element's own set field values
        /// become that mode's first entry; for example, the first Brush element stores its defaults
        /// under Lasso.
        /// </summary>
        protected override void CreateUndrawnElement()
        {
            if (undrawnElement != null)
            {
                undrawnElement.Dispose();
                undrawnElement = null;
            }
            undrawnElement = CreateNewElementByDrawingMode(DrawingMode);
            // Some modes create no element; undrawnElement then stays null and the table is left
            // untouched.
            if (undrawnElement == null)
            {
                return;
            }

            DrawingModes dpsMode = GetPropertiesSharedMode(DrawingMode);
            if (fieldValues.ContainsKey(dpsMode))
            {
                foreach(var fv in fieldValues[dpsMode])
                {
                    if(fv.Key == FieldType.STEP_INDEX)
                    {
                        undrawnElement.SetFieldValue(fv.Key, StepContainer.IndexType);
                    }
                    else
                    {
                        undrawnElement.SetFieldValue(fv.Key, fv.Value);
                    }
                }
            }
            else
            {
                Dictionary<FieldType, object> temp = new Dictionary<FieldType, object>();
                foreach(Field field in undrawnElement.GetFields())
                {
                    if (undrawnElement.HasFieldValue(field.FieldType))
                    {
                        temp.Add(field.FieldType, undrawnElement.GetFieldValue(field.FieldType));
                    }
                }
                fieldValues.Add(dpsMode, temp);
                return;
            }
        }

        /// <summary>
        /// Lets an outside handler feed key events in: type 1 means key-down, and any other value
        /// means key-up.
        /// </summary>
        public void OnKeyEvents(int type, KeyEventArgs e)
        {
            if (type == 1)
            {
                OnSurfaceKeyDown(e);
            }
            else
            {
                OnSurfaceKeyUp(e);
            }
        }

        /// <summary>
        /// Control key events and OnKeyEvents both reach the same two hooks, which do nothing here
        /// and exist for subclasses to override.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            OnSurfaceKeyDown(e);   
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            OnSurfaceKeyUp(e);  
        }

        protected virtual void OnSurfaceKeyDown(KeyEventArgs e)
        {

        }

        protected virtual void OnSurfaceKeyUp(KeyEventArgs e)
        {

        }

        /// <summary>
        /// Spotlight always gets the cross cursor, tested against the DrawingMode property rather
        /// than the argument. Brush, Lasso and Magnifier cursors follow the stored LINE_THICKNESS
        /// of their shared mode: 12 gives SmallDot, 20 MidDot and 40 LargeDot. A missing value, or
        /// one that is not a boxed int, falls back to the default cursor, because the failed cast
        /// is caught.
        /// </summary>
        protected override Cursor GetDrawingCursor(DrawingModes drawingMode)
        {
            if (DrawingMode == DrawingModes.Spotlight)
            {
                return CustomCursors.Cross;
            }
            switch (drawingMode)
            {
                case DrawingModes.Brush:
                case DrawingModes.Lasso:
                case DrawingModes.Magnifier:
                    {
                        drawingMode = GetPropertiesSharedMode(drawingMode);
                        if(fieldValues.ContainsKey(drawingMode) && fieldValues[drawingMode].ContainsKey(FieldType.LINE_THICKNESS))
                        {
                            try
                            {
                                int size = (int)fieldValues[drawingMode][FieldType.LINE_THICKNESS];
                                if(size <= BrushFilterWidthThin)
                                {
                                    return CustomCursors.SmallDot;
                                }
                                else if(size >= BrushFilterWidthThick)
                                {
                                    return CustomCursors.LargeDot;
                                }
                                else
                                {
                                    return CustomCursors.MidDot;
                                }
                            }
                            catch
                            {
                                
                            }
                        }
                        return Cursors.Default;
                    }
                default:
                    {
                        return base.GetDrawingCursor(drawingMode);
                    }
            }
        }

        /// <summary>
        /// Inserts or overwrites the value in the shared mode's entry, creating the entry when the
        /// mode has none. Cursor mode is ignored.
        /// </summary>
        private void UpdateFieldValues(FieldType fieldType, object value)
        {
            if(DrawingMode == DrawingModes.Cursor)
            {
                return;
            }
            DrawingModes dpsMode = GetPropertiesSharedMode(DrawingMode);
            if (fieldValues.ContainsKey(dpsMode))
            {
                Dictionary<FieldType, object> values = fieldValues[dpsMode];
                if (values.ContainsKey(fieldType))
                {
                    values[fieldType] = value;
                }
                else
                {
                    values.Add(fieldType, value);
                }
            }
            else
            {
                Dictionary<FieldType, object> temp = new Dictionary<FieldType, object>();
                temp.Add(fieldType, value);
                fieldValues.Add(dpsMode, temp);
            }
        }

        /// <summary>
        /// Return the mode sharing the same property with the oringinalMode.
        /// </summary>
        private DrawingModes GetPropertiesSharedMode(DrawingModes originalMode)
        {
            // Spotlight uses Spotlight_L's entry, Brush uses Lasso's and Magnifier uses Erase's;
            // every other mode keeps its own entry.
            if(originalMode == DrawingModes.Spotlight)
            {
                return DrawingModes.Spotlight_L;
            }
            else if(originalMode == DrawingModes.Brush)
            {
                return DrawingModes.Lasso;
            }
            else if(originalMode == DrawingModes.Magnifier)
            {
                return DrawingModes.Erase;
            }
            return originalMode;
        }
    }
}

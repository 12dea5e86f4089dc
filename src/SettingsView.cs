/*
 * Presents chosen public fields of a settings object as PropertyGrid rows, each with a category
 * and a display name. The grid asks GetProperties for the descriptor list, which is built once in
 * the constructor. Each FieldDescriptor reads and writes its field on the settings object by
 * reflection, and fields whose names start with FileName get a file-picker editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;

namespace LabelPrinting
{
    /// <summary>
    /// 给 PropertyGrid 用的设置视图：把设置对象的公共字段显示为带中文名称和分类的属性。
    /// captions 的每项为 "字段名|分类|名称"。
    /// </summary>
    public class SettingsView : CustomTypeDescriptor
    {
        private PropertyDescriptorCollection _properties;

        public SettingsView(object settings, string[] captions)
        {
            List<PropertyDescriptor> list = new List<PropertyDescriptor>();
            foreach (string caption in captions)
            {
                string[] parts = caption.Split('|');
                // Each caption needs three parts and the name of a public field that the settings
                // type declares; a missing field makes field.Name in the FieldDescriptor
                // constructor throw.
                list.Add(new FieldDescriptor(settings, settings.GetType().GetField(parts[0]), parts[1], parts[2]));
            }
            _properties = new PropertyDescriptorCollection(list.ToArray());
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return _properties;
        }

        /// <summary>
        /// The attribute filter is ignored, so every row is always returned.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return _properties;
        }

        //用选择文件的对话框编辑码文件名(Mono 的 FileNameEditor 没有实现)
        private class CodeFileEditor : UITypeEditor
        {
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                // Modal makes the grid show a button that calls EditValue.
                return UITypeEditorEditStyle.Modal;
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.FileName = (string)value;
                    // Cancelling returns the old value, which leaves the field unchanged.
                    return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : value;
                }
            }
        }

        //读写设置对象的一个字段
        private class FieldDescriptor : PropertyDescriptor
        {
            private object _settings;
            private FieldInfo _field;

            public FieldDescriptor(object settings, FieldInfo field, string category, string displayName)
                : base(field.Name, new Attribute[] { new CategoryAttribute(category), new DisplayNameAttribute(displayName) })
            {
                _settings = settings;
                _field = field;
            }

            //码文件名用选择文件的对话框编辑
            public override object GetEditor(Type editorBaseType)
            {
                // This applies to any field name beginning with FileName, such as FileName and
                // FileName2.
                if (_field.Name.StartsWith("FileName") && editorBaseType == typeof(UITypeEditor))
                    return new CodeFileEditor();
                return base.GetEditor(editorBaseType);
            }

            public override Type ComponentType
            {
                get { return _field.DeclaringType; }
            }

            public override bool IsReadOnly
            {
                get { return false; }
            }

            public override Type PropertyType
            {
                get { return _field.FieldType; }
            }

            public override object GetValue(object component)
            {
                // The component argument is ignored; values always come from the settings object
                // given to the constructor.
                return _field.GetValue(_settings);
            }

            public override void SetValue(object component, object value)
            {
                _field.SetValue(_settings, value);
                // Raising ValueChanged lets listeners added through AddValueChanged see the edit.
                OnValueChanged(component, EventArgs.Empty);
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override void ResetValue(object component)
            {
            }

            public override bool ShouldSerializeValue(object component)
            {
                // Returning false makes the grid mark no value as changed from its default, and
                // CanResetValue offers no reset.
                return false;
            }
        }
    }
}

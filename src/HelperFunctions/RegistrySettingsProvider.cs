using System.Configuration;
using System.Windows.Forms;
using Microsoft.Win32;

namespace HelperFunctions
{
    /// <summary>
    /// Keeps each setting's serialized value under HKEY_CURRENT_USER\Software\&lt;product name&gt;.
    /// </summary>
    public class RegistrySettingsProvider : SettingsProvider
    {
        public override string Name => nameof(RegistrySettingsProvider);

        /// <summary>
        /// The setter ignores assignments, so the key always follows Application.ProductName.
        /// </summary>
        public override string ApplicationName
        {
            get { return Application.ProductName; }
            set { }
        }

        /// <summary>
        /// For a product named P, settings live in HKEY_CURRENT_USER\Software\P.
        /// </summary>
        private string KeyPath => $@"Software\{ApplicationName}";

        /// <summary>
        /// A setting with no stored value keeps its default.
        /// </summary>
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            // OpenSubKey returns null when the key does not exist yet, as on a first run. The ?.
            // below then treats every setting as unset.
            using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                foreach (SettingsProperty property in collection)
                {
                    SettingsPropertyValue value = new SettingsPropertyValue(property);
                    object storedValue = registryKey?.GetValue(property.Name);
                    if (storedValue != null)
                    {
                        value.SerializedValue = storedValue;
                        // A value read from storage is not a pending change.
                        value.IsDirty = false;
                    }
                    values.Add(value);
                }
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            // CreateSubKey opens the key for writing and creates it if it is missing.
            using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                foreach (SettingsPropertyValue value in collection)
                {
                    // A setting with no serialized value is skipped. Any value stored earlier
                    // stays in place rather than being deleted.
                    if (value.SerializedValue != null)
                    {
                        registryKey?.SetValue(value.Name, value.SerializedValue);
                    }
                }
            }
        }
    }
}

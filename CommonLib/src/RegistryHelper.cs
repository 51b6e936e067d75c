/*
 * Wraps Microsoft.Win32 RegistryKey calls to read, write, probe and delete named string values
 * under a subkey of a given root. Each method opens its subkey again. Read and probe open it
 * read-only, delete opens it writable, and write creates it when absent.
 */
using Microsoft.Win32;

namespace CommonLib
{
    public class RegistryHelper
    {
        /// <summary>
        /// 得到Windows注册表项的数据
        /// </summary>
        /// <param name="root">注册表根项，LocalMachine</param>
        /// <param name="subkey">注册表项目录，SOFTWARE\TestItem</param>
        /// <param name="name">注册表项目，Path</param>
        /// <returns>项目路径，d:\Program Files\TestItem.exe</returns>
        public string GetRegistryData(RegistryKey root, string subkey, string name)
        {
            // A missing subkey returns "". A missing value name makes GetValue return null, and
            // ToString then throws NullReferenceException, so callers probe with IsRegistryExist
            // first.
            string registData = "";
            RegistryKey myKey = root.OpenSubKey(subkey, false);

            if (myKey != null)
            {
                registData = myKey.GetValue(name).ToString();
            }
            return registData;
        }
        /// <summary>
        /// 设置Windows注册表项的数据
        /// </summary>
        /// <param name="root">注册表根项，LocalMachine</param>
        /// <param name="subkey">注册表项目录，SOFTWARE\TestItem</param>
        /// <param name="name">注册表项目，Path</param>
        /// <param name="value">项目路径，d:\Program Files\TestItem.exe</param>
        public void SetRegistryData(RegistryKey root, string subkey, string name, string value)
        {
            // CreateSubKey opens or creates the path writable, creating parent keys too. A string
            // value is stored as REG_SZ.
            RegistryKey myKey = root.CreateSubKey(subkey);
            myKey.SetValue(name, value);
        }
        /// <summary>
        /// 创建应用注册表子键
        /// </summary>
        /// <param name="root">注册表根项，LocalMachine</param>
        /// <param name="subkey">注册表项目录，SOFTWARE\TestItem</param>
        public void CreateSubKey(RegistryKey root, string subkey)
        {
            root.CreateSubKey(subkey);
        }
        /// <summary>
        /// 删除指定注册表项
        /// </summary>
        /// <param name="root">注册表根项，LocalMachine</param>
        /// <param name="subkey">注册表项目录，SOFTWARE\TestItem</param>
        /// <param name="name">注册表名，Path</param>
        public void DeleteRegist(RegistryKey root, string subkey, string name)
        {
            string[] valuenames;
            RegistryKey myKey = root.OpenSubKey(subkey, true);
            if (myKey == null) return;
            valuenames = myKey.GetValueNames();
            // The loop compares names with case-sensitive ==. A value whose name differs only in
            // letter case is left in place, even though the registry ignores case.
            foreach (string valuename in valuenames)
            {
                if (valuename == name)
                    myKey.DeleteValue(name);
            }
        }
        /// <summary>
        /// 判断注册表项是否已经存在
        /// </summary>
        /// <param name="root">注册表根项，LocalMachine</param>
        /// <param name="subkey">注册表项目录，SOFTWARE\TestItem</param>
        /// <param name="name">注册表名，Path</param>
        /// <returns>true:存在，false不存在</returns>
        public bool IsRegistryExist(RegistryKey root, string subkey, string name)
        {
            bool exist = false;
            string[] valuenames;

            RegistryKey myKey = root.OpenSubKey(subkey, false);
            if (myKey == null) return false;
            valuenames = myKey.GetValueNames();
            // Uses the same case-sensitive scan as DeleteRegist and stops at the first match. A
            // missing subkey counts as not existing.
            foreach (string valuename in valuenames)
            {
                if (valuename == name)
                {
                    exist = true;
                    break;
                }
            }
            return exist;
        }
    }
}

/*
 * Dictionary with a typed getter for reply fields.
 */
using System;
using System.Collections.Generic;

namespace ToolsLibrary
{
    /// <summary>
    /// 业务服务应答的内容：键为应答字段名（如 SystemKey.xml_resp_resultlist），值为字段数据
    /// </summary>
    public class MyDictionary<K, V> : Dictionary<K, V>
    {
        /// <summary>
        /// 按类型取一个字段；没有该键或类型不符时返回 default(T)
        /// </summary>
        public T GetTypeData<T>(K key)
        {
            V value;
            // The is test rejects null and mismatched values. Casting through object lets the
            // generic V convert to T.
            if (TryGetValue(key, out value) && value is T)
            {
                return (T)(object)value;
            }
            return default(T);
        }
    }
}

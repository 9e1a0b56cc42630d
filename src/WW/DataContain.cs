/*
 * Holds one value, typed as both WWObject and IReadSql, behind a plain get/set Data property.
 */
using Mono.Data.Sqlite;

namespace WW {
    public class DataContain<T> where T : WWObject, IReadSql {
        protected T data;

        /// <summary>
        /// 需要返回的数据
        /// </summary>
        public T Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }
    }
}

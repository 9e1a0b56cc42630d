/*
 * Base holder for one WWObject value; subclasses such as cupCustom assign the protected data field
 * directly.
 */
namespace WW {
    public class DataSet<T> where T : WWObject {

        protected T data;

        /// <summary>
        /// 需要返回的数据
        /// </summary>
        public T Data {
            get {
                return this.data;
            }
            set {
                this.data = value;
            }
        }
    }
}

/*
 * Holds one roleOtherBase-derived value behind a plain get/set Data property for subclasses to
 * fill.
 */
using LitJson;

namespace WW {
    public class DataRoleOtherBase<T> where T : roleOtherBase {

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

/*
 * Event arguments that carry one ImpactData value, set at construction; the setter is internal, so
 * only this assembly can replace it.
 */
namespace PRIBEVIO
{
    public class ImpactArgs : System.EventArgs
    {

        private ImpactData _data;

        public ImpactArgs(ImpactData data)
        {
            Data = data;
        }
        public ImpactData Data
        {
            get
            {
                return this._data;
            }
            internal set
            {
                this._data = value;
            }
        }
    }
}

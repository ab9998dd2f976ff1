/*
 * Pairs one MmBarmark with one MmMember as a single record kept out of COM. Its constructor gives
 * each instance a new barmark and member, so neither property starts null.
 */
namespace MaterialManager.DataManager
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MmSODData : IMmSODData
    {
        private MmBarmark _barmark;
        private MmMember _member;

        public MmSODData()
        {
            barmark = new MmBarmark();
            member = new MmMember();
        }

        #region IMmSODData Members

        public MmBarmark barmark
        {
            get { return _barmark; }
            set { _barmark = value; }
        }
              

        public MmMember member
        {
            get { return _member; }
            set { _member = value; }
        }
     
        #endregion

    }
}

/*
 * Wraps a ChunqiuPlaneForm so its RequestNetData and ParseTmpWebbrowse can be called through this
 * object, each method forwarding straight to the form.
 */
namespace LannoTia
{
    class ChunqiuPlaneFormThread
    {
        private ChunqiuPlaneForm chunqiuPlaneForm = null;

        public ChunqiuPlaneFormThread(ChunqiuPlaneForm cpf)
        {
            this.chunqiuPlaneForm = cpf;
        }

        public void RequestNetData()
        {
            this.chunqiuPlaneForm.RequestNetData();
        }

        public void ParseTmpWebbrowse()
        {
            this.chunqiuPlaneForm.ParseTmpWebbrowse();
        }
    }
}

using System;
using System.Threading;

namespace EASYBUSCommands
{
    /// <summary>
    /// Scans the bus addresses 1 to 239 of a port on a worker thread. evh_FoundModule is raised
    /// once per module found, with sender object[] { Int16 address, Int32 idNumber }; then
    /// evh_ProcessFinished. Both are raised on the worker thread.
    /// </summary>
    public class EBSearchModulesInBackground
    {
        #region private Variablen
        private Int16 i16_Port, i16_BaudRate, i16_Converter;
        #endregion

        public event EventHandler evh_FoundModule;
        public event EventHandler evh_ProcessFinished;

        public void PortSettings(Int16 param_i16_Port, Int16 param_i16_BaudRate, Int16 param_i16_Converter)
        {
            i16_Port = param_i16_Port;
            i16_BaudRate = param_i16_BaudRate;
            i16_Converter = param_i16_Converter;
        }

        public void StartProcessInBackground()
        {
            Thread thr_Search = new Thread(SearchModules);
            thr_Search.IsBackground = true;
            thr_Search.Start();
        }

        private void SearchModules()
        {
            if (Functions.OpenCom(i16_Port, i16_BaudRate, i16_Converter) >= 0)
            {
                for (Int16 i16_Address = 1; i16_Address <= 239; i16_Address++)
                {
                    Int32 i32_IDNumber = Functions.GetIDNumber(i16_Address);
                    if (i32_IDNumber > 0 && evh_FoundModule != null)
                        evh_FoundModule(new object[] { i16_Address, i32_IDNumber }, EventArgs.Empty);
                }
                Functions.CloseCom(i16_Port);
            }
            if (evh_ProcessFinished != null)
                evh_ProcessFinished(this, EventArgs.Empty);
        }
    }
}

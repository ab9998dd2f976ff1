// Stand-in for the Cads.Rebar.ProductionOutput writers: one writer a production system, each writing its file through OutputFileWriter.
using Cads.Rebar.ProductionOutputDataModel;

namespace Cads.Rebar.ProductionOutput.CSF
{
    public class CSFOutputWriter : OutputFileWriter
    {
        private readonly bool _isCsf;

        public CSFOutputWriter(ProductionOutputData productionOutputData, PoUnitsManager unitsManager, bool isCsf)
            : base(productionOutputData, unitsManager)
        {
            _isCsf = isCsf;
        }

        protected override string SystemName => _isCsf ? "CSF" : "ARMA";

        public bool WriteOutput()
        {
            string message = null;
            return Write(OutputData.OutputFileName, null, ref message);
        }

        public bool WriteOutput(Model.CsfUiInputData csfUiInputData, bool isCsf, string productionSystem, ref string result)
        {
            string message = result;
            bool written = Write(OutputData.OutputFileName, csfUiInputData, ref message);
            if (!written)
            {
                result = message;
            }

            return written;
        }
    }
}

namespace Cads.Rebar.ProductionOutput.SteelPAC
{
    public class SteelPACOutputWriter : OutputFileWriter
    {
        public SteelPACOutputWriter(ProductionOutputData productionOutputData, PoUnitsManager unitsManager)
            : base(productionOutputData, unitsManager)
        {
        }

        protected override string SystemName => "SteelPAC";

        public bool WriteData(SteelPacUiInputData steelPacUiInputData, string outputFilePath, out string resultMessage)
        {
            resultMessage = string.Empty;
            bool written = Write(string.IsNullOrEmpty(outputFilePath) ? OutputData.OutputFileName : outputFilePath, steelPacUiInputData, ref resultMessage);
            if (written)
            {
                resultMessage = string.Empty;
            }

            return written;
        }

        /// <summary>Writes to path (the data's file name when empty); path is set to the file written.</summary>
        public bool WriteData(ref string path, bool isSteelPac)
        {
            if (string.IsNullOrEmpty(path))
            {
                path = OutputData.OutputFileName;
            }

            string message = null;
            return Write(path, null, ref message);
        }

        /// <summary>Writes the file while the drawing is saved; no message is shown.</summary>
        public void WriteDataWhileSaving(string outputFilePath)
        {
            string message = null;
            Write(outputFilePath, null, ref message);
        }
    }
}

namespace Cads.Rebar.ProductionOutput.SouleXML
{
    public class SouleXmlOutputWriter : OutputFileWriter
    {
        public SouleXmlOutputWriter(PoUnitsManager unitsManager, ProductionOutputData productionOutputData)
            : base(productionOutputData, unitsManager)
        {
        }

        protected override string SystemName => "SouleXML";

        public bool WriteData(SouleXmlUiInputData inputData, ref string resultMessage)
        {
            return Write(ResolvePath(inputData?.OutputFileName), inputData, ref resultMessage);
        }
    }
}

namespace Cads.Rebar.ProductionOutput.SouleSle
{
    public class SouleSleOutputWriter : OutputFileWriter
    {
        public SouleSleOutputWriter(PoUnitsManager unitsManager, ProductionOutputData productionOutputData)
            : base(productionOutputData, unitsManager)
        {
        }

        protected override string SystemName => "SouleSLE";

        public bool WriteData(SouleSleUiInputData inputData, ref string resultMessage)
        {
            return Write(ResolvePath(inputData?.OutputFileName), inputData, ref resultMessage);
        }
    }
}

namespace Cads.Rebar.ProductionOutput.ASA
{
    public class ASAOutputWriter : OutputFileWriter
    {
        public ASAOutputWriter(PoUnitsManager unitsManager, ProductionOutputData productionOutputData)
            : base(productionOutputData, unitsManager)
        {
        }

        protected override string SystemName => "ASA";

        public bool WriteData(Models.AsaCadUiInputData inputData, ref string resultMessage)
        {
            return Write(ResolvePath(inputData?.OutputFileName), inputData, ref resultMessage);
        }
    }
}

namespace CADS.Rebar.ProductionOutput.AsaRDX
{
    public class AsaRdxOutputWriter : Cads.Rebar.ProductionOutput.OutputFileWriter
    {
        public AsaRdxOutputWriter(ProductionOutputData productionOutputData, PoUnitsManager unitsManager)
            : base(productionOutputData, unitsManager)
        {
        }

        protected override string SystemName => "ASA RDX";

        public bool WriteData(Models.AsaRdxUiInputData inputData, ref string resultMessage)
        {
            return Write(ResolvePath(inputData?.OutputFileName), inputData, ref resultMessage);
        }
    }
}

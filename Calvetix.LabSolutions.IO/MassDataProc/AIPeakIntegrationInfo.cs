using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Class to manage a AIPeakIntegrationInfo
    /// </summary>
    internal class AIPeakIntegrationInfo
    {
        /// <summary>
        /// default major version number
        /// </summary>
        private const int VERSION_NUMBER = 0;
        /// <summary>
        /// reserve size in bytes
        /// </summary>
        private const int RESERVE_BYTE_SIZE = 8;
        /// <summary>
        /// The modeleIDByte SizeU
        /// </summary>
        internal const int MODEL_ID_BYTE_SIZE = 16;
        /// <summary>
        /// The modelNameByte SizeU
        /// </summary>
        internal const int MODEL_NAME_BYTE_SIZE = 64;
        /// <summary>
        /// major version number
        /// </summary>
        private int Version;
        /// <summary>
        /// AI peak picking info list
        /// </summary>
        private List<AIPeakIntegrationModel> AIPeakPickingInfoList;

        /// <summary>
        /// A new instance holds no models and the default version until LoadAIPeakPickingInfo or
        /// UpsertModel fills it.
        /// </summary>
        public AIPeakIntegrationInfo()
        {
            Version = VERSION_NUMBER;
            AIPeakPickingInfoList = new List<AIPeakIntegrationModel>();
        }

        /// <summary>
        /// Get the List of AI peak integration model
        /// </summary>
        /// <param name="selectModelList">AI Peak Integration model list ordered by ModelIndex</param>
        /// <returns>
        /// S_OK:succes
        /// E_FAIL:failure
        /// E_INVALIDARG:Specified modelIndex is wrong
        /// </returns>
        public IoModuleResult GetSelectedModels(out List<AIPeakIntegrationModel> selectModelList)
        {
            // The caller gets a new list, so adding or removing entries does not touch this
            // instance; the model objects themselves are shared.
            selectModelList = new List<AIPeakIntegrationModel>(AIPeakPickingInfoList);
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Get AI peak integration model specified index
        /// </summary>
        /// <param name="modelIndex">AI peak integration model index</param>
        /// <param name="selectModel">AI peak integration model</param>
        /// <returns>
        /// S_OK:succes
        /// E_FAIL:failure
        /// E_INVALIDARG:Specified modelIndex is wrong
        /// </returns>
        public IoModuleResult GetModel(int modelIndex, out AIPeakIntegrationModel selectModel)
        {
            selectModel = new AIPeakIntegrationModel();
            // Model indexes are 1-based: with 3 models, 1 to 3 are valid and 0 or 4 give
            // E_INVALIDARG.
            if (modelIndex <= 0 || modelIndex > AIPeakPickingInfoList.Count())
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Index 1 maps to list position 0.
            selectModel = AIPeakPickingInfoList[modelIndex - 1];
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Load AIPeakPickingInfo
        /// </summary>
        /// <param name="streamAIPeakPickingInfo">Input IStream.</param>
        /// <returns>
        /// S_OK:success
        /// E_FAIL:failure
        /// </returns>
        public IoModuleResult LoadAIPeakPickingInfo(IStream streamAIPeakPickingInfo)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            if (streamAIPeakPickingInfo == null)
            {
                // A missing stream is not an error; the model list is left as it is.
                result = IoModuleResult.S_OK;
            }
            else
            {
                try
                {
                    // Loaded models are appended to the current list, so loading twice into the
                    // same instance repeats the entries.
                    byte[] byteStreamAIPeakPickingInfo = CompoundFile.ReadStream(streamAIPeakPickingInfo);
                    //If the Stream data is zero-length return success because can't load model info.
                    if (byteStreamAIPeakPickingInfo.Length != 0)
                    {
                        using (BinaryReader reader = new BinaryReader(new MemoryStream(byteStreamAIPeakPickingInfo)))
                        {
                            //Version
                            Version = reader.ReadInt32();
                            //Number of models
                            reader.ReadInt32();
                            //Roserve
                            reader.ReadBytes(RESERVE_BYTE_SIZE);

                            Stream stream = reader.BaseStream;
                            // The stored model count is not used; records are read until the
                            // stream ends, 16 + 64 = 80 bytes each after a 16-byte header.
                            while (stream.Position != stream.Length)
                            {
                                // A trailing fragment shorter than 16 bytes makes the Guid
                                // constructor throw, which turns the whole load into E_FAIL.
                                Guid modelID = new Guid(reader.ReadBytes(MODEL_ID_BYTE_SIZE));
                                string modelName = Tool.BytesToString(reader.ReadBytes(MODEL_NAME_BYTE_SIZE));

                                // Algorithm is not stored in the stream, so loaded models start as
                                // Auto until SetAlgorithm or UpsertModel sets it.
                                AIPeakIntegrationModel model = new AIPeakIntegrationModel(modelID, modelName);
                                AIPeakPickingInfoList.Add(model);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Models read before the failure stay in the list.
                    result = IoModuleResult.E_FAIL;
                }
            }
            return result;
        }

        /// <summary>
        /// Save AIPeakPickingInfo
        /// </summary>
        /// <param name="streamAIPeakPickingInfo">Output IStream.</param>
        /// <returns>
        /// S_OK:success
        /// E_FAIL:failure
        /// </returns>
        public IoModuleResult SaveAIPeakPickingInfo(IStream streamAIPeakPickingInfo)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // A null stream writes nothing and still reports S_OK.
            if (streamAIPeakPickingInfo != null)
            {
                try
                {
                    using (MemoryStream memoryStreamAIPeakPickingInfo = new MemoryStream())
                    {
                        using (BinaryWriter writer = new BinaryWriter(memoryStreamAIPeakPickingInfo))
                        {
                            //Version
                            writer.Write(Version);
                            //Number of models
                            writer.Write(AIPeakPickingInfoList.Count());
                            //Roserve
                            writer.Write(new byte[RESERVE_BYTE_SIZE]);

                            foreach (AIPeakIntegrationModel model in AIPeakPickingInfoList)
                            {
                                // Guid.ToByteArray gives exactly 16 bytes, matching
                                // MODEL_ID_BYTE_SIZE, so each record keeps the fixed 80-byte width
                                // the loader expects.
                                byte[] modelID = model.ModelID.ToByteArray();
                                writer.Write(modelID);
                                writer.Write(Tool.StringToBytes(model.ModelName, MODEL_NAME_BYTE_SIZE));
                            }
                        }
                        // The writer is disposed first so its buffered data reaches the memory
                        // stream; ToArray still works after the stream is closed.
                        result = CompoundFile.WriteStream(streamAIPeakPickingInfo, memoryStreamAIPeakPickingInfo.ToArray());
                    }
                }
                catch (Exception)
                {
                    result = IoModuleResult.E_FAIL;
                }
            }
            return result;
        }

        /// <summary>
        /// Add new AIPeakIntegrationModel or Update AIPeakIntegrationModel
        /// </summary>
        /// <param name="modelID">model ID</param>
        /// <param name="modelName">model name</param>
        /// <param name="modelIndex">model index</param>
        /// <param name="algorithm">peak pick algorithm</param>
        /// <returns>
        /// S_OK:success
        /// E_FAIL:failure
        /// </returns>
        internal IoModuleResult UpsertModel(Guid modelID, string modelName, out int modelIndex, PeakPickAlgorithms algorithm)
        {
            // Models are matched by ID only, so an existing ID keeps its position and its 1-based
            // index stays stable.
            int index = AIPeakPickingInfoList.FindIndex(model => model.ModelID == modelID);

            if (index < 0)
            {
                AIPeakPickingInfoList.Add(new AIPeakIntegrationModel()
                {
                    ModelID = modelID,
                    ModelName = modelName,
                    Algorithm = algorithm
                });
                // The new model is last, so its 1-based index equals the new count.
                modelIndex = AIPeakPickingInfoList.Count;

                return IoModuleResult.S_OK;
            }
            else
            {
                AIPeakPickingInfoList[index].ModelName = modelName;
                AIPeakPickingInfoList[index].Algorithm = algorithm;
                // Convert the 0-based position back to the 1-based index used by GetModel.
                modelIndex = index + 1;
                return IoModuleResult.S_OK;
            }
        }

        /// <summary>
        /// Set algorithm
        /// </summary>
        /// <param name="hakeiParamList">peak pick hakei param</param>
        /// <returns>
        /// S_OK:success
        /// </returns>
        internal IoModuleResult SetAlgorithm(List<HakeiParam> hakeiParamList)
        {
            foreach (var param in hakeiParamList)
            {
                // SelectAIModelID is the 1-based model index; 0 or less means no AI model is
                // selected.
                short modelID = param.SelectAIModelID;
                if (modelID > 0 && PeakPickAlgorithm.IsAIPeakPickAlgorithm(param.PeakPickAlgorithm))
                {
                    // An ID larger than the model count throws ArgumentOutOfRangeException here.
                    AIPeakPickingInfoList[modelID - 1].Algorithm = param.PeakPickAlgorithm;
                }
            }

            return IoModuleResult.S_OK;
        }
    }
}

/*
 * Copies the six About fields gathered from the server (API version, build, full name, product
 * name, version and instance UUID) into the dataset as properties of the given root key, each
 * passed through StringHelper.GetNotSetString. One try block covers all six writes, so a failure
 * partway leaves the earlier properties in place and skips the rest.
 */
using System;
using Utilities;
using DataSets;
using Cyleno.Helpers;
using Microsoft.Data.SqlClient;
using System.Threading;
using Cyleno.Visoap;

namespace VIDatasetCreator
{
   public class AboutExporter
   {
      private readonly VIContext m_context;
      private readonly string m_rootKey;

       /// <summary>
       /// rootKey names the dataset object that receives every About property; neither argument is
       /// checked here.
       /// </summary>
       public AboutExporter(VIContext context, string rootKey)
      {
         m_context = context;
         m_rootKey = rootKey;
      }

      public void Export()
      {
         try
         {
            m_context.mDSProxy.AddProperty(m_rootKey, VIPropType.VI_API_Version, 
               StringHelper.GetNotSetString(m_context.collectedData.AboutInfo.ApiVersion));
            m_context.mDSProxy.AddProperty(m_rootKey, VIPropType.VI_ProductBuild, 
               StringHelper.GetNotSetString(m_context.collectedData.AboutInfo.Build));
            m_context.mDSProxy.AddProperty(m_rootKey, VIPropType.VI_FullName, 
               StringHelper.GetNotSetString(m_context.collectedData.AboutInfo.FullName));
            m_context.mDSProxy.AddProperty(m_rootKey, VIPropType.VI_ProductName, 
               StringHelper.GetNotSetString(m_context.collectedData.AboutInfo.Name));
            m_context.mDSProxy.AddProperty(m_rootKey, VIPropType.VI_ProductVersion, 
               StringHelper.GetNotSetString(m_context.collectedData.AboutInfo.Version));
            m_context.mDSProxy.AddProperty(m_rootKey, VIPropType.VI_InstanceUUID, 
               StringHelper.GetNotSetString(m_context.collectedData.AboutInfo.InstanceUuid));
         }
         catch (Exception ex)
         {
            BaseLog.WriteError(string.Format("AboutExporter.Export: export AboutInfo error occurred for {0}", m_rootKey));
            BaseLog.WriteError(ex);
            // Database errors, thread aborts and cancellations reach the caller; anything else,
            // such as a null AboutInfo, is only logged.
            if (ex is SqlException ||
                ex is ThreadAbortException ||
                ex is OperationCanceledException)
            {
               throw;
            }
         }
      }
   }
}

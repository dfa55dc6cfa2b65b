/*
 * Internal unsafe callback for featureRemoved, receiving raw pointers to the memory data set and
 * its arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamMemoryDataSet_featureRemoved(CamMemoryDataSet* sender, CamMemoryDataSetEventArgs* args);
}

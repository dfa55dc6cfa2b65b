/*
 * Internal unsafe callback for featureInserted, receiving raw pointers to the memory data set and
 * its arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamMemoryDataSet_featureInserted(CamMemoryDataSet* sender, CamMemoryDataSetEventArgs* args);
}

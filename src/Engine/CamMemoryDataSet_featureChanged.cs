/*
 * Internal unsafe callback for featureChanged, receiving raw pointers to the memory data set and
 * its arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamMemoryDataSet_featureChanged(CamMemoryDataSet* sender, CamMemoryDataSetEventArgs* args);
}

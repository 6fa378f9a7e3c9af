/*
 * Declares an UpgradeVersions class whose only member is an empty public constructor.
 */
using Newtonsoft.Json;

namespace WelveTor
{
    class UpgradeVersions
    {
        public UpgradeVersions()
        {
        }
    }
}

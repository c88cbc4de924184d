/*
 * Abstract base requiring each interface-setting class to implement IsReadable.
 */
namespace Calvetix.LabSolutions.IO.GummInformation
{
    /// <summary>
    /// Massのインターフェイス情報を扱うクラスです。 [IoModule]
    /// </summary>
    abstract class MassInterfaceObject
    {
        internal abstract bool IsReadable();
    }
}

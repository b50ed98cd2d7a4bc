// Stand-in for the stdole interop assembly: the OLE font interface that AxAdodc.Font casts to.
namespace stdole {
    public interface IFontDisp {
    }
}

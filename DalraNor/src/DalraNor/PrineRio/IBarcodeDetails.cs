/*
 * Declares one parameterless method, ChangeLayout, which returns nothing.
 */
namespace DalraNor.PrineRio
{
    interface IBarcodeDetails
    {
        void ChangeLayout();
    }
}

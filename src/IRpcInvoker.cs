/*
 * Extends FFGHEHEGDDDBABG with one async call mapping a HAFHDECBHBCAEHG request to a
 * GDCAFGEEFBEHDDE.
 */
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

public interface IRpcInvoker : FFGHEHEGDDDBABG
{
	Task<GDCAFGEEFBEHDDE> InvokeAsync(HAFHDECBHBCAEHG request, [Optional] CancellationToken cancellationToken);
}

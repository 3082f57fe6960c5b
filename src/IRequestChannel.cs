/*
 * Adds to the base channel an asynchronous request whose cancellation token callers may omit.
 */
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

public interface IRequestChannel : ACFBEHEGEFBGHAF
{
	Task<AGCAADDGBECCFDE> RequestAsync(GDCEBEBHHFEFGAC request, [Optional] CancellationToken cancellationToken);
}

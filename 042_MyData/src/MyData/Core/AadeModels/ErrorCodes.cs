using System.Collections.Generic;
using System.Linq;

namespace MyData.Core.AadeModels;

/// <summary>
/// Represents a MyData API error code (http), that may be returned.
/// </summary>
public class ErrorCodes
{
	/// <summary>
	/// Gets the error code's unsigned 16-bit integer value.
	/// </summary>
	public ushort Code { get; private set; }

	/// <summary>
	/// Gets the error code's ASCII representation.
	/// </summary>
	public string Message { get; private set; }

	/// <summary>
	/// Gets the error code's description.
	/// </summary>
	public string Description { get; private set; }

	/// <summary>
	/// Get all <see cref="ErrorCodes"/> values.
	/// </summary>
	public static IEnumerable<ErrorCodes> GetAllErrors()
	{
		// Returns the backing array typed as IEnumerable. A caller that casts it back to an array
		// can modify the shared table.
		return errorCodes;
	}

	/// <summary>
	/// Get all <see cref="ErrorCodes.Code"/> values.
	/// </summary>
	public static IEnumerable<ushort> GetAllErrorCodes()
	{
		// The projection is lazy and runs again on each enumeration. It yields 401, 403, 404, 429
		// and 502 in that order.
		return errorCodes.Select(x => x.Code);
	}

	/// <summary>
	/// Gets an <see cref="ErrorCodes"/> instance by its code.
	/// </summary>
	public static ErrorCodes GetByCode(ushort code)
	{
		// Returns null for any status code not in the table, for example 500 or 200, so callers
		// must handle a missing description.
		return errorCodes.FirstOrDefault(x => x.Code == code);
	}

	private ErrorCodes(
		ushort code,
		string message,
		string description
	)
	{
		this.Code = code;
		this.Message = message;
		this.Description = description;
	}

	public static readonly ErrorCodes Error401 = new ErrorCodes(401, "Μη εξουσιοδοτημένο", "Όταν βλέπετε αυτό το σφάλμα, τότε οι Κωδικοί σύνδεσης με τα myDATA δεν είναι σωστοί.");
	public static readonly ErrorCodes Error403 = new ErrorCodes(403, "Απαγορευμένο", " Όταν βλέπετε αυτό το σφάλμα, σημαίνει ότι η ΑΑΔΕ έχει απαγορεύσει την πρόσβαση στα myDATA. Αυτό συμβαίνει κατά κύριο λόγο όταν πραγματοποιούνται εργασίες συντήρησης από την ΑΑΔΕ.");
	public static readonly ErrorCodes Error404 = new ErrorCodes(404, "Δεν Βρέθηκε", " Όταν βλέπετε αυτό το σφάλμα, τότε σημαίνει ότι ο σύνδεσμος myDATA στον οποίο στέλνονται τα παραστατικά δεν υπάρχει. Αυτό συμβαίνει είτε γιατί πραγματοποιούνται εργασίες συντήρησης από την ΑΑΔΕ, είτε γιατί τα myDATA τρέχουν σε νέα έκδοση με διαφορετικό URL επικοινωνίας.");
	public static readonly ErrorCodes Error429 = new ErrorCodes(429, "Too Many Requests (Πάρα πολλά αιτήματα)", "Υπάρχει μεγάλο Traffic στην ιστοσελίδα της ΑΑΔΕ και απορριφθήκατε προσωρινά, επειδή έχετε κάνει πολλά κατεβάσματα σελίδων μέσω της φόρμας άντλησης παραστατικών από τα myDATA. Θα απαιτηθεί λίγος χρόνος για να σας επιτραπεί να συνεχίσετε.");
	public static readonly ErrorCodes Error502 = new ErrorCodes(502, "Εσφαλμένη Πύλη", "Όταν βλέπετε αυτό το σφάλμα, η ΑΑΔΕ βρίσκεται σε διαδικασία συντήρησης και αναβάθμισης.");

	/// <summary>
	/// This array must stay below the Error fields it lists. If it were declared earlier, static
	/// initialization order would fill it with nulls, and GetByCode would throw on x.Code.
	/// </summary>
	private static readonly ErrorCodes[] errorCodes = { Error401, Error403, Error404, Error429, Error502 };
}

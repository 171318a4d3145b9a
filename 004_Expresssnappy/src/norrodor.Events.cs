// The *Completed delegates and event-argument classes that norrodor's async methods (…Async / On…OperationCompleted) use;
// written from those callers: every web method of norrodor returns a string, handed over in Result.
namespace Express.snappy {
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Signature a handler must match to receive the completion of norrodor_cap_nhat_trang_thai;
    /// sender is whatever object raises the event, and e carries the outcome, which may be an error
    /// or a cancellation instead of a value.
    /// </summary>
    public delegate void norrodor_cap_nhat_trang_thaiCompletedEventHandler(object sender, norrodor_cap_nhat_trang_thaiCompletedEventArgs e);

    /// <summary>
    /// Inherits Error, Cancelled and UserState from AsyncCompletedEventArgs, so a handler can test
    /// those before it touches Result.
    /// </summary>
    public class norrodor_cap_nhat_trang_thaiCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the very array handed to the constructor, not a copy; readonly fixes the reference
        /// but not the elements, so Result reads whatever index 0 holds at the moment it is read.
        /// </summary>
        private readonly object[] results;
        /// <summary>
        /// Internal, so only code in the same assembly builds these; exception, cancelled and
        /// userState go straight to the base class, and results is checked neither for null nor for
        /// length here.
        /// </summary>
        internal norrodor_cap_nhat_trang_thaiCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// RaiseExceptionIfNecessary throws a TargetInvocationException wrapping Error when Error
        /// is set, or an InvalidOperationException when Cancelled is true; only after that is
        /// results[0] cast to string. For example, { null } gives null, { } throws
        /// IndexOutOfRangeException, and a non-string element throws InvalidCastException.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    /// <summary>
    /// Any number of methods can be combined on one variable of this delegate type, and each is
    /// called in turn with the same e.
    /// </summary>
    public delegate void norrodor_hookCompletedEventHandler(object sender, norrodor_hookCompletedEventArgs e);

    /// <summary>
    /// Same shape as the norrodor_cap_nhat_trang_thai arguments: Result throws on Error or
    /// Cancelled and otherwise returns results[0] as a string.
    /// </summary>
    public class norrodor_hookCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal norrodor_hookCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void snappy_lo_trinhCompletedEventHandler(object sender, snappy_lo_trinhCompletedEventArgs e);

    public class snappy_lo_trinhCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal snappy_lo_trinhCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Elements after index 0 are never read, so an array such as { "a", "b" } gives Result
        /// "a".
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void best_lay_tokenCompletedEventHandler(object sender, best_lay_tokenCompletedEventArgs e);

    /// <summary>
    /// A handler that reads Result without first checking Error gets the failure rethrown inside a
    /// TargetInvocationException, with the stored exception as its InnerException.
    /// </summary>
    public class best_lay_tokenCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal best_lay_tokenCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void ghsv_lay_tokenCompletedEventHandler(object sender, ghsv_lay_tokenCompletedEventArgs e);

    public class ghsv_lay_tokenCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        /// <summary>
        /// UserState from the base class is the same userState object passed in here, which lets a
        /// handler tell apart several calls that share it.
        /// </summary>
        internal ghsv_lay_tokenCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void usg_lay_tokenCompletedEventHandler(object sender, usg_lay_tokenCompletedEventArgs e);

    public class usg_lay_tokenCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal usg_lay_tokenCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Reading Result after a cancelled call throws InvalidOperationException even when results
        /// holds a string.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void njv_lay_tokenCompletedEventHandler(object sender, njv_lay_tokenCompletedEventArgs e);

    /// <summary>
    /// There is no setter anywhere in the class, so the value Result reports can change only
    /// through the results array itself.
    /// </summary>
    public class njv_lay_tokenCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal njv_lay_tokenCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void lay_token_247CompletedEventHandler(object sender, lay_token_247CompletedEventArgs e);

    /// <summary>
    /// The cast in Result is a plain reference cast, so a null element gives null rather than an
    /// empty string.
    /// </summary>
    public class lay_token_247CompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal lay_token_247CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void lay_token_newpostCompletedEventHandler(object sender, lay_token_newpostCompletedEventArgs e);

    public class lay_token_newpostCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        /// <summary>
        /// A null results array is accepted here and fails only later, as a NullReferenceException
        /// when Result is read on a call that neither failed nor was cancelled.
        /// </summary>
        internal lay_token_newpostCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    /// <summary>
    /// e is typed as best_tao_donCompletedEventArgs, so a handler reads Result as a string without
    /// a cast of its own.
    /// </summary>
    public delegate void best_tao_donCompletedEventHandler(object sender, best_tao_donCompletedEventArgs e);

    public class best_tao_donCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal best_tao_donCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void odoo_gach_noCompletedEventHandler(object sender, odoo_gach_noCompletedEventArgs e);

    public class odoo_gach_noCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal odoo_gach_noCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Each read of Result repeats the error and cancellation checks and the cast; nothing is
        /// cached between reads.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void best_tao_don_01CompletedEventHandler(object sender, best_tao_don_01CompletedEventArgs e);

    /// <summary>
    /// A separate type from best_tao_donCompletedEventArgs with the same members; neither derives
    /// from the other, so a handler written for one cannot take the other.
    /// </summary>
    public class best_tao_don_01CompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal best_tao_don_01CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void ghsv_tao_donCompletedEventHandler(object sender, ghsv_tao_donCompletedEventArgs e);

    /// <summary>
    /// Error and Cancelled are set once through the constructor and cannot be changed afterwards,
    /// so the outcome reported through Result is fixed at construction, apart from the array's
    /// contents.
    /// </summary>
    public class ghsv_tao_donCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal ghsv_tao_donCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void vnpost_tao_donCompletedEventHandler(object sender, vnpost_tao_donCompletedEventArgs e);

    public class vnpost_tao_donCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal vnpost_tao_donCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// When an exception is given and cancelled is also true, Error is checked first, so a
        /// reader of Result sees the TargetInvocationException, not the InvalidOperationException.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    /// <summary>
    /// Returns void, so no handler can pass a value back to the code that raises the event.
    /// </summary>
    public delegate void vnpost_sua_donCompletedEventHandler(object sender, vnpost_sua_donCompletedEventArgs e);

    public class vnpost_sua_donCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal vnpost_sua_donCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void ghsv_infoCompletedEventHandler(object sender, ghsv_infoCompletedEventArgs e);

    /// <summary>
    /// Built with exception null and cancelled false, Result is simply results[0] as a string; {
    /// "x" } gives "x".
    /// </summary>
    public class ghsv_infoCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal ghsv_infoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void vnpost_infoCompletedEventHandler(object sender, vnpost_infoCompletedEventArgs e);

    public class vnpost_infoCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        /// <summary>
        /// userState is neither copied nor checked here; it may be null, and UserState then returns
        /// null.
        /// </summary>
        internal vnpost_infoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void best_huy_billCompletedEventHandler(object sender, best_huy_billCompletedEventArgs e);

    public class best_huy_billCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal best_huy_billCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A string of any length, the empty one included, passes through unchanged; Result does no
        /// trimming or parsing.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void best_sua_billCompletedEventHandler(object sender, best_sua_billCompletedEventArgs e);

    /// <summary>
    /// Like every args class in this file, it has no public constructor, so code outside the
    /// assembly can read these objects but not create them.
    /// </summary>
    public class best_sua_billCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal best_sua_billCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void best_sua_dcCompletedEventHandler(object sender, best_sua_dcCompletedEventArgs e);

    public class best_sua_dcCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal best_sua_dcCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// On Error each read throws a new TargetInvocationException, each wrapping the same stored
        /// exception.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void njv_tao_donCompletedEventHandler(object sender, njv_tao_donCompletedEventArgs e);

    /// <summary>
    /// If results holds a boxed value of another type, say the int 5, the cast in Result throws
    /// InvalidCastException instead of turning it into "5".
    /// </summary>
    public class njv_tao_donCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal njv_tao_donCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    /// <summary>
    /// Paired with jvt_tao_donCompletedEventArgs only; a method written for another args class of
    /// this file does not fit this delegate.
    /// </summary>
    public delegate void jvt_tao_donCompletedEventHandler(object sender, jvt_tao_donCompletedEventArgs e);

    public class jvt_tao_donCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal jvt_tao_donCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void jvt_huy_donCompletedEventHandler(object sender, jvt_huy_donCompletedEventArgs e);

    public class jvt_huy_donCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal jvt_huy_donCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// The check runs before results is indexed, so a failed call with a null or empty array
        /// still reports its own error rather than an index or null fault.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void hbb_tao_donCompletedEventHandler(object sender, hbb_tao_donCompletedEventArgs e);

    /// <summary>
    /// The results field is private, so a handler sees nothing of the array beyond what Result
    /// exposes from index 0.
    /// </summary>
    public class hbb_tao_donCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal hbb_tao_donCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void norrodor_tao_donCompletedEventHandler(object sender, norrodor_tao_donCompletedEventArgs e);

    public class norrodor_tao_donCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        /// <summary>
        /// results comes first, and the three status values follow in the order the base
        /// constructor takes them.
        /// </summary>
        internal norrodor_tao_donCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void nap_cuocCompletedEventHandler(object sender, nap_cuocCompletedEventArgs e);

    public class nap_cuocCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal nap_cuocCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Read Result inside a try block or after checking Error and Cancelled; otherwise a failed
        /// call surfaces as an exception thrown inside the handler itself.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void qrcodeCompletedEventHandler(object sender, qrcodeCompletedEventArgs e);

    /// <summary>
    /// Built exactly like the other args classes here, with Result typed string as in all of them.
    /// </summary>
    public class qrcodeCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal qrcodeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    /// <summary>
    /// Distinct from qrcodeCompletedEventHandler despite the shared prefix; the two delegate types
    /// are not interchangeable.
    /// </summary>
    public delegate void qrcode_cpnCompletedEventHandler(object sender, qrcode_cpnCompletedEventArgs e);

    public class qrcode_cpnCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal qrcode_cpnCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void base64CompletedEventHandler(object sender, base64CompletedEventArgs e);

    public class base64CompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal base64CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns the string as stored; Result itself does no decoding or conversion.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void boxme_kq_phatCompletedEventHandler(object sender, boxme_kq_phatCompletedEventArgs e);

    public class boxme_kq_phatCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal boxme_kq_phatCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// With Error null and Cancelled false, RaiseExceptionIfNecessary returns without effect
        /// and the cast runs.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void tamson_kq_phatCompletedEventHandler(object sender, tamson_kq_phatCompletedEventArgs e);

    /// <summary>
    /// Derives from AsyncCompletedEventArgs and through it from EventArgs, so it can be passed
    /// wherever an EventArgs is expected.
    /// </summary>
    public class tamson_kq_phatCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal tamson_kq_phatCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void kilo_kq_phatCompletedEventHandler(object sender, kilo_kq_phatCompletedEventArgs e);

    public class kilo_kq_phatCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        /// <summary>
        /// The exception may be of any Exception type; it is kept as Error and wrapped only when
        /// Result is read.
        /// </summary>
        internal kilo_kq_phatCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    /// <summary>
    /// A separate handler type from kilo_kq_phatCompletedEventHandler, whose name differs only by
    /// the kh; a method taking the other args class fails to compile when subscribed here.
    /// </summary>
    public delegate void kilo_kh_kq_phatCompletedEventHandler(object sender, kilo_kh_kq_phatCompletedEventArgs e);

    public class kilo_kh_kq_phatCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal kilo_kh_kq_phatCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void boxme_kh_kq_phatCompletedEventHandler(object sender, boxme_kh_kq_phatCompletedEventArgs e);

    public class boxme_kh_kq_phatCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal boxme_kh_kq_phatCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Result is read-only, so a handler cannot replace the reported string; only the holder of
        /// the array can change it.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void hook_kq_phatCompletedEventHandler(object sender, hook_kq_phatCompletedEventArgs e);

    /// <summary>
    /// The array length is never checked in this class; a caller must supply at least one element,
    /// or Result throws even on success.
    /// </summary>
    public class hook_kq_phatCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal hook_kq_phatCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    /// <summary>
    /// A type of its own, apart from hook_kq_phatCompletedEventHandler, so each of the two
    /// completions can be handled by a different method.
    /// </summary>
    public delegate void hook_kq_phat_odooCompletedEventHandler(object sender, hook_kq_phat_odooCompletedEventArgs e);

    public class hook_kq_phat_odooCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal hook_kq_phat_odooCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void usg_kq_phatCompletedEventHandler(object sender, usg_kq_phatCompletedEventArgs e);

    public class usg_kq_phatCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal usg_kq_phatCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Reading Result twice on success returns the same string object both times, unless the
        /// array was changed between the reads.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public delegate void topmove_kq_phatCompletedEventHandler(object sender, topmove_kq_phatCompletedEventArgs e);

    /// <summary>
    /// Identical in shape to the other args classes in the file: a private results array, an
    /// internal constructor and a string Result guarded by RaiseExceptionIfNecessary.
    /// </summary>
    public class topmove_kq_phatCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        internal topmove_kq_phatCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
}

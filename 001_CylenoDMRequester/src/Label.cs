/*
 * Holds the fixed strings used as node names in a request tree. In each nested class, _Name names
 * that class's own node and the other fields name values or children inside it; the builder core
 * uses the Request, Version, Target, Message, Options and Report names. The fields are static
 * readonly strings, set when their class is initialized, and some are composed from others.
 */
namespace Cyleno.DM.Requester {
    public partial class Request {
        public static partial class label {
            public static partial class Request {
                /// <summary>
                /// Name of the root container that every built request starts from.
                /// </summary>
                public static readonly string _Name = "Request";

                /// <summary>
                /// Shared timeout label; each option group below reuses this same field, so all of
                /// them hold "Timeout".
                /// </summary>
                public static readonly string Timeout = "Timeout";

                public static partial class Version {
                    /// <summary>
                    /// Name of the value the builder core sets to "2.0" on each new root.
                    /// </summary>
                    public static readonly string _Name = "Version";
                }

                public static partial class Address {
                    public static readonly string _Name = "Address";
                }

                public static partial class Target {
                    /// <summary>
                    /// Name of the container that holds one sub-container per target.
                    /// </summary>
                    public static readonly string _Name = "Target";

                    public static partial class Management {
                        /// <summary>
                        /// Namespace path strings; internal, so they are visible only inside this
                        /// assembly.
                        /// </summary>
                        internal static readonly string CylenoBS = @"root\CylenoBS";
                        internal static readonly string CylenoEM = @"root\CylenoEM";
                        internal static readonly string CIMv2 = @"root\cimv2";

                        public static readonly string _Name = "Management";

                        public static readonly string Address = "Address";
                        public static readonly string Namespace = "Namespace";
                        public static readonly string User = "User";
                        public static readonly string Password = "Password";

                        public static partial class Options {
                            public static readonly string _Name = "Options";

                            public static partial class Connection {
                                public static readonly string _Name = "Connection";

                                /// <summary>
                                /// Taken from the shared Request timeout label, so a change there
                                /// changes every group's timeout name.
                                /// </summary>
                                public static readonly string Timeout = Cyleno.DM.Requester.Request.label.Request.Timeout;
                            }

                            public static partial class Enumeration {
                                public static readonly string _Name = "Enumeration";

                                public static readonly string Timeout = Cyleno.DM.Requester.Request.label.Request.Timeout;
                            }

                            public static partial class Invocatoin {
                                public static readonly string _Name = "Invocatoin";

                                public static readonly string Timeout = Cyleno.DM.Requester.Request.label.Request.Timeout;
                            }

                            public static partial class Gethering {
                                public static readonly string _Name = "Gethering";

                                public static readonly string Timeout = Cyleno.DM.Requester.Request.label.Request.Timeout;
                            }
                        }
                    }

                    public static partial class gRPC {
                        /// <summary>
                        /// The node name for this group differs from the class name; _LegacyName is
                        /// a second name for it.
                        /// </summary>
                        public static readonly string _Name = "DataIntegrationService";
                        public static readonly string _LegacyName = "Transitional";

                        public static readonly string Address = "Address";
                        public static readonly string Port = "Port";
                        public static readonly string Token = "Token";
                        public static readonly string Client = "Client";
                        public static readonly string Section = "Section";
                        public static readonly string BackupServer = "BackupServer";
                        public static readonly string Events = "Events";
                        /// <summary>
                        /// Interpolated from the two fields above, so it reads
                        /// "BackupServer.Events".
                        /// </summary>
                        public static readonly string BackupServerEvents = $"{BackupServer}.{Events}";
                        public static readonly string EnterpriseManager = "EnterpriseManager";
                    }
                }

                public static partial class Message {
                    /// <summary>
                    /// Name of the container into which the builder copies the request's message.
                    /// </summary>
                    public static readonly string _Name = "Message";

                    public static partial class Reference {
                        public static readonly string _Name = "Reference";

                        /// <summary>
                        /// Class and Path recur in several groups; each group keeps its own fields.
                        /// </summary>
                        public static readonly string Class = "Class";
                        public static readonly string Path = "Path";
                    }

                    public static partial class Query {
                        /// <summary>
                        /// Where sits beside the Select, References and Associators groups, outside
                        /// any of them.
                        /// </summary>
                        public static readonly string _Name = "Query";
                        public static readonly string Where = "Where";

                        public static partial class Select {
                            public static readonly string _Name = "Select";

                            public static readonly string Class = "Class";
                            public static readonly string List = "List";
                        }

                        public static partial class References {
                            public static readonly string _Name = "References";

                            public static readonly string Class = "Class";
                            public static readonly string Path = "Path";

                            /// <summary>
                            /// Result appears only in the References and Associators groups.
                            /// </summary>
                            public static readonly string Result = "Result";
                        }

                        public static partial class Associators {
                            public static readonly string _Name = "Associators";

                            public static readonly string Class = "Class";
                            public static readonly string Path = "Path";

                            public static readonly string Result = "Result";
                        }
                    }

                    public static partial class Call {
                        public static readonly string _Name = "Call";

                        public static readonly string Class = "Class";
                        public static readonly string Name = "Name";
                        public static readonly string Path = "Path";
                        /// <summary>
                        /// Arguments belongs to the Call group alone.
                        /// </summary>
                        public static readonly string Arguments = "Arguments";

                        public static partial class Reference {
                            public static readonly string _Name = "Reference";

                            public static readonly string Class = "Class";
                            public static readonly string Path = "Path";
                        }
                    }

                    public static partial class Instance {
                        public static readonly string _Name = "Instance";

                        public static readonly string Class = "Class";
                        public static readonly string Path = "Path";

                        public static partial class Reference {
                            public static readonly string _Name = "Reference";

                            public static readonly string Class = "Class";
                            public static readonly string Path = "Path";
                        }
                    }
                }

                public static partial class Options {
                    /// <summary>
                    /// Name of the container the builder adds only when at least one option exists.
                    /// </summary>
                    public static readonly string _Name = "Options";
                }

                public static partial class Report {
                    /// <summary>
                    /// Name of the empty container the builder adds when the report flag is set.
                    /// </summary>
                    public static readonly string _Name = "Report";
                }
            }
        }
    }
}

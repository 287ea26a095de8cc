/*
 * Exposes the constants of the Java enum pro/piwik/sdk/QueryParams to managed code as static
 * properties of a sealed wrapper class, along with the enum's static valueOf and values methods.
 * Every property follows one pattern. On first use it asks JNI for the static field ID by Java
 * name and type descriptor and caches it in its own static IntPtr. On every call it then reads the
 * field's object and wraps it as a QueryParams. Field access goes through class_ref and the two
 * methods go through _members.StaticMethods, so both depend on _members being initialized. No enum
 * values are held on the managed side; each access crosses into Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Pro.Piwik.Sdk {
	// Metadata.xml XPath enum reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']"
	[global::Android.Runtime.Register ("pro/piwik/sdk/QueryParams", DoNotGenerateAcw=true)]
	public sealed class QueryParams : global::Java.Lang.Enum {

		/// <summary>
		/// Cached JNI field ID for ACTION_NAME, where IntPtr.Zero means not yet looked up. The
		/// check and store are not locked, so two threads making the first call may both do the
		/// lookup. Both get the same ID, because JNI keeps one ID per field while the class is
		/// loaded, so the race only repeats work.
		/// </summary>
		static IntPtr ACTION_NAME_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='ACTION_NAME']"
		[Register ("ACTION_NAME")]
		public static global::Pro.Piwik.Sdk.QueryParams ActionName {
			get {
				// The string must be the exact upper-case Java constant ACTION_NAME, not the
				// managed name ActionName. The descriptor Lpro/piwik/sdk/QueryParams; asks for a
				// static field whose type is this enum.
				if (ACTION_NAME_jfieldId == IntPtr.Zero)
					ACTION_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ACTION_NAME", "Lpro/piwik/sdk/QueryParams;");
				// Reads the field on every call instead of caching the wrapper, and receives a JNI
				// local reference that must be released.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ACTION_NAME_jfieldId);
				// TransferLocalRef hands that local reference to GetObject, which takes ownership
				// of it, so no DeleteLocalRef is needed here. Without that transfer, repeated
				// calls would pile up local references on the calling thread.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Per-constant cache for the ANONYMIZATION_STATE field ID. It is independent of the
		/// others, so a constant that is never read never costs a JNI lookup.
		/// </summary>
		static IntPtr ANONYMIZATION_STATE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='ANONYMIZATION_STATE']"
		[Register ("ANONYMIZATION_STATE")]
		public static global::Pro.Piwik.Sdk.QueryParams AnonymizationState {
			get {
				if (ANONYMIZATION_STATE_jfieldId == IntPtr.Zero)
					ANONYMIZATION_STATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANONYMIZATION_STATE", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ANONYMIZATION_STATE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the API_VERSION field ID once found. Zero works as the unset marker because JNI
		/// never returns a zero ID for a field it actually found.
		/// </summary>
		static IntPtr API_VERSION_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='API_VERSION']"
		[Register ("API_VERSION")]
		public static global::Pro.Piwik.Sdk.QueryParams ApiVersion {
			get {
				if (API_VERSION_jfieldId == IntPtr.Zero)
					API_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "API_VERSION", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, API_VERSION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for ATTRIBUTES. JNI field IDs stay valid while the class is loaded, so reusing
		/// this one across calls is valid.
		/// </summary>
		static IntPtr ATTRIBUTES_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='ATTRIBUTES']"
		[Register ("ATTRIBUTES")]
		public static global::Pro.Piwik.Sdk.QueryParams Attributes {
			get {
				if (ATTRIBUTES_jfieldId == IntPtr.Zero)
					ATTRIBUTES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ATTRIBUTES", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ATTRIBUTES_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lazily filled with the AUDIENCE_ID field ID. If concurrent first calls race, each stores
		/// the same value.
		/// </summary>
		static IntPtr AUDIENCE_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='AUDIENCE_ID']"
		[Register ("AUDIENCE_ID")]
		public static global::Pro.Piwik.Sdk.QueryParams AudienceId {
			get {
				if (AUDIENCE_ID_jfieldId == IntPtr.Zero)
					AUDIENCE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUDIENCE_ID", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AUDIENCE_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for CONTENT_INTERACTION. Changing the string passed to GetStaticFieldID below
		/// changes which Java constant this property returns; renaming the managed property does
		/// not.
		/// </summary>
		static IntPtr CONTENT_INTERACTION_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='CONTENT_INTERACTION']"
		[Register ("CONTENT_INTERACTION")]
		public static global::Pro.Piwik.Sdk.QueryParams ContentInteraction {
			get {
				if (CONTENT_INTERACTION_jfieldId == IntPtr.Zero)
					CONTENT_INTERACTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_INTERACTION", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_INTERACTION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID for CONTENT_NAME, looked up against class_ref, so it belongs to the
		/// pro/piwik/sdk/QueryParams class only.
		/// </summary>
		static IntPtr CONTENT_NAME_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='CONTENT_NAME']"
		[Register ("CONTENT_NAME")]
		public static global::Pro.Piwik.Sdk.QueryParams ContentName {
			get {
				if (CONTENT_NAME_jfieldId == IntPtr.Zero)
					CONTENT_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_NAME", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_NAME_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for CONTENT_PIECE. Like each sibling field it starts at IntPtr.Zero by default,
		/// and nothing in this class resets it.
		/// </summary>
		static IntPtr CONTENT_PIECE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='CONTENT_PIECE']"
		[Register ("CONTENT_PIECE")]
		public static global::Pro.Piwik.Sdk.QueryParams ContentPiece {
			get {
				if (CONTENT_PIECE_jfieldId == IntPtr.Zero)
					CONTENT_PIECE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_PIECE", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_PIECE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for CONTENT_TARGET. The getter still reads the field itself on each call, so
		/// only the lookup cost is paid once, not the crossing into Java.
		/// </summary>
		static IntPtr CONTENT_TARGET_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='CONTENT_TARGET']"
		[Register ("CONTENT_TARGET")]
		public static global::Pro.Piwik.Sdk.QueryParams ContentTarget {
			get {
				if (CONTENT_TARGET_jfieldId == IntPtr.Zero)
					CONTENT_TARGET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_TARGET", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_TARGET_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for DATETIME_OF_REQUEST. A misspelled name in the lookup string would fail only
		/// when this getter first runs, not when the assembly loads.
		/// </summary>
		static IntPtr DATETIME_OF_REQUEST_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='DATETIME_OF_REQUEST']"
		[Register ("DATETIME_OF_REQUEST")]
		public static global::Pro.Piwik.Sdk.QueryParams DatetimeOfRequest {
			get {
				if (DATETIME_OF_REQUEST_jfieldId == IntPtr.Zero)
					DATETIME_OF_REQUEST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DATETIME_OF_REQUEST", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DATETIME_OF_REQUEST_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for DEVICE_ID. Because the descriptor names this enum type, a same-named static
		/// field of another type would not match.
		/// </summary>
		static IntPtr DEVICE_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='DEVICE_ID']"
		[Register ("DEVICE_ID")]
		public static global::Pro.Piwik.Sdk.QueryParams DeviceId {
			get {
				if (DEVICE_ID_jfieldId == IntPtr.Zero)
					DEVICE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEVICE_ID", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEVICE_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for DISCOUNT, filled by the same zero-check, lookup, read and wrap sequence used
		/// for ACTION_NAME.
		/// </summary>
		static IntPtr DISCOUNT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='DISCOUNT']"
		[Register ("DISCOUNT")]
		public static global::Pro.Piwik.Sdk.QueryParams Discount {
			get {
				if (DISCOUNT_jfieldId == IntPtr.Zero)
					DISCOUNT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DISCOUNT", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DISCOUNT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID of DOWNLOAD. The read below yields a local reference, which in JNI is only valid on
		/// the thread that received it.
		/// </summary>
		static IntPtr DOWNLOAD_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='DOWNLOAD']"
		[Register ("DOWNLOAD")]
		public static global::Pro.Piwik.Sdk.QueryParams Download {
			get {
				if (DOWNLOAD_jfieldId == IntPtr.Zero)
					DOWNLOAD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOWNLOAD", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DOWNLOAD_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for ECOMMERCE_EVENT_TYPE. The lookup needs class_ref, which needs _members, so
		/// this getter relies on the type's static initialization.
		/// </summary>
		static IntPtr ECOMMERCE_EVENT_TYPE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='ECOMMERCE_EVENT_TYPE']"
		[Register ("ECOMMERCE_EVENT_TYPE")]
		public static global::Pro.Piwik.Sdk.QueryParams EcommerceEventType {
			get {
				if (ECOMMERCE_EVENT_TYPE_jfieldId == IntPtr.Zero)
					ECOMMERCE_EVENT_TYPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ECOMMERCE_EVENT_TYPE", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ECOMMERCE_EVENT_TYPE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for ECOMMERCE_ITEMS. Each getter keeps its own slot because JNI gives each
		/// field its own ID; sharing a slot between constants would return the wrong constant.
		/// </summary>
		static IntPtr ECOMMERCE_ITEMS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='ECOMMERCE_ITEMS']"
		[Register ("ECOMMERCE_ITEMS")]
		public static global::Pro.Piwik.Sdk.QueryParams EcommerceItems {
			get {
				if (ECOMMERCE_ITEMS_jfieldId == IntPtr.Zero)
					ECOMMERCE_ITEMS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ECOMMERCE_ITEMS", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ECOMMERCE_ITEMS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for ECOMMERCE_PRODUCTS; once it is non-zero, later calls go straight to the field
		/// read.
		/// </summary>
		static IntPtr ECOMMERCE_PRODUCTS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='ECOMMERCE_PRODUCTS']"
		[Register ("ECOMMERCE_PRODUCTS")]
		public static global::Pro.Piwik.Sdk.QueryParams EcommerceProducts {
			get {
				if (ECOMMERCE_PRODUCTS_jfieldId == IntPtr.Zero)
					ECOMMERCE_PRODUCTS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ECOMMERCE_PRODUCTS", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ECOMMERCE_PRODUCTS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID of EMAIL. The getter returns a QueryParams wrapper rather than a string, so callers
		/// receive the Java enum object itself, not its name.
		/// </summary>
		static IntPtr EMAIL_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='EMAIL']"
		[Register ("EMAIL")]
		public static global::Pro.Piwik.Sdk.QueryParams Email {
			get {
				if (EMAIL_jfieldId == IntPtr.Zero)
					EMAIL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMAIL", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EMAIL_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for EVENT_ACTION. The first call makes two JNI calls (lookup and read); later
		/// calls make one.
		/// </summary>
		static IntPtr EVENT_ACTION_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='EVENT_ACTION']"
		[Register ("EVENT_ACTION")]
		public static global::Pro.Piwik.Sdk.QueryParams EventAction {
			get {
				if (EVENT_ACTION_jfieldId == IntPtr.Zero)
					EVENT_ACTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENT_ACTION", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EVENT_ACTION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for EVENT_CATEGORY. The property has only a getter, matching a final Java enum
		/// constant.
		/// </summary>
		static IntPtr EVENT_CATEGORY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='EVENT_CATEGORY']"
		[Register ("EVENT_CATEGORY")]
		public static global::Pro.Piwik.Sdk.QueryParams EventCategory {
			get {
				if (EVENT_CATEGORY_jfieldId == IntPtr.Zero)
					EVENT_CATEGORY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENT_CATEGORY", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EVENT_CATEGORY_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for EVENT_NAME. ValueOf("EVENT_NAME") below reaches the same Java constant by name
		/// instead of through this field ID.
		/// </summary>
		static IntPtr EVENT_NAME_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='EVENT_NAME']"
		[Register ("EVENT_NAME")]
		public static global::Pro.Piwik.Sdk.QueryParams EventName {
			get {
				if (EVENT_NAME_jfieldId == IntPtr.Zero)
					EVENT_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENT_NAME", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EVENT_NAME_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID of EVENT_VALUE, written without a lock. An IntPtr store is a single pointer-sized
		/// write, so a racing reader sees either zero or the whole ID.
		/// </summary>
		static IntPtr EVENT_VALUE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='EVENT_VALUE']"
		[Register ("EVENT_VALUE")]
		public static global::Pro.Piwik.Sdk.QueryParams EventValue {
			get {
				if (EVENT_VALUE_jfieldId == IntPtr.Zero)
					EVENT_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENT_VALUE", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EVENT_VALUE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for FIRST_VISIT_TIMESTAMP. It is held as IntPtr because a JNI field ID is an
		/// opaque native value that needs no release.
		/// </summary>
		static IntPtr FIRST_VISIT_TIMESTAMP_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='FIRST_VISIT_TIMESTAMP']"
		[Register ("FIRST_VISIT_TIMESTAMP")]
		public static global::Pro.Piwik.Sdk.QueryParams FirstVisitTimestamp {
			get {
				if (FIRST_VISIT_TIMESTAMP_jfieldId == IntPtr.Zero)
					FIRST_VISIT_TIMESTAMP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FIRST_VISIT_TIMESTAMP", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FIRST_VISIT_TIMESTAMP_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for GOAL_ID. Unlike the object the getter returns, this ID is not a reference
		/// and does not count against the local reference table.
		/// </summary>
		static IntPtr GOAL_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='GOAL_ID']"
		[Register ("GOAL_ID")]
		public static global::Pro.Piwik.Sdk.QueryParams GoalId {
			get {
				if (GOAL_ID_jfieldId == IntPtr.Zero)
					GOAL_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GOAL_ID", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GOAL_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for HOURS. JNI field names are case-sensitive, so only the exact upper-case
		/// spelling resolves.
		/// </summary>
		static IntPtr HOURS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='HOURS']"
		[Register ("HOURS")]
		public static global::Pro.Piwik.Sdk.QueryParams Hours {
			get {
				if (HOURS_jfieldId == IntPtr.Zero)
					HOURS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HOURS", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HOURS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID of LANGUAGE. The ID only has meaning for the class it was looked up on, and both it
		/// and class_ref come from the one _members description.
		/// </summary>
		static IntPtr LANGUAGE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='LANGUAGE']"
		[Register ("LANGUAGE")]
		public static global::Pro.Piwik.Sdk.QueryParams Language {
			get {
				if (LANGUAGE_jfieldId == IntPtr.Zero)
					LANGUAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LANGUAGE", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LANGUAGE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for LAST_ECOMMERCE_ORDER_TIME. The managed name is the Java name in Pascal case,
		/// but only the Java spelling matters to the lookup.
		/// </summary>
		static IntPtr LAST_ECOMMERCE_ORDER_TIME_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='LAST_ECOMMERCE_ORDER_TIME']"
		[Register ("LAST_ECOMMERCE_ORDER_TIME")]
		public static global::Pro.Piwik.Sdk.QueryParams LastEcommerceOrderTime {
			get {
				if (LAST_ECOMMERCE_ORDER_TIME_jfieldId == IntPtr.Zero)
					LAST_ECOMMERCE_ORDER_TIME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LAST_ECOMMERCE_ORDER_TIME", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LAST_ECOMMERCE_ORDER_TIME_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for LINK. A static field read needs no instance, so the getter works before any
		/// QueryParams wrapper exists.
		/// </summary>
		static IntPtr LINK_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='LINK']"
		[Register ("LINK")]
		public static global::Pro.Piwik.Sdk.QueryParams Link {
			get {
				if (LINK_jfieldId == IntPtr.Zero)
					LINK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LINK", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LINK_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for MINUTES. If the first lookup throws, the assignment never happens and the
		/// field stays zero, so the next call tries the lookup again.
		/// </summary>
		static IntPtr MINUTES_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='MINUTES']"
		[Register ("MINUTES")]
		public static global::Pro.Piwik.Sdk.QueryParams Minutes {
			get {
				if (MINUTES_jfieldId == IntPtr.Zero)
					MINUTES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MINUTES", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MINUTES_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID of NAME. The static property Name returns the constant called NAME, which is separate
		/// from the name string every Java enum constant carries.
		/// </summary>
		static IntPtr NAME_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='NAME']"
		[Register ("NAME")]
		public static global::Pro.Piwik.Sdk.QueryParams Name {
			get {
				if (NAME_jfieldId == IntPtr.Zero)
					NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAME", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NAME_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for ORDER_ID, filled on the first read of OrderId and reused afterwards.
		/// </summary>
		static IntPtr ORDER_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='ORDER_ID']"
		[Register ("ORDER_ID")]
		public static global::Pro.Piwik.Sdk.QueryParams OrderId {
			get {
				if (ORDER_ID_jfieldId == IntPtr.Zero)
					ORDER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ORDER_ID", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ORDER_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for PREVIOUS_VISIT_TIMESTAMP. The property returns the enum constant, not a
		/// timestamp value.
		/// </summary>
		static IntPtr PREVIOUS_VISIT_TIMESTAMP_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='PREVIOUS_VISIT_TIMESTAMP']"
		[Register ("PREVIOUS_VISIT_TIMESTAMP")]
		public static global::Pro.Piwik.Sdk.QueryParams PreviousVisitTimestamp {
			get {
				if (PREVIOUS_VISIT_TIMESTAMP_jfieldId == IntPtr.Zero)
					PREVIOUS_VISIT_TIMESTAMP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PREVIOUS_VISIT_TIMESTAMP", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PREVIOUS_VISIT_TIMESTAMP_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for RANDOM_NUMBER. As with the rest, the property yields the QueryParams constant
		/// of that name, not a number.
		/// </summary>
		static IntPtr RANDOM_NUMBER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='RANDOM_NUMBER']"
		[Register ("RANDOM_NUMBER")]
		public static global::Pro.Piwik.Sdk.QueryParams RandomNumber {
			get {
				if (RANDOM_NUMBER_jfieldId == IntPtr.Zero)
					RANDOM_NUMBER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RANDOM_NUMBER", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RANDOM_NUMBER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID of RECORD. The lookup string and the Register attribute carry the same upper-case
		/// name and must stay in step.
		/// </summary>
		static IntPtr RECORD_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='RECORD']"
		[Register ("RECORD")]
		public static global::Pro.Piwik.Sdk.QueryParams Record {
			get {
				if (RECORD_jfieldId == IntPtr.Zero)
					RECORD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RECORD", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RECORD_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for REVENUE. After the first call, each read of Revenue still costs one JNI field
		/// read and one GetObject wrap.
		/// </summary>
		static IntPtr REVENUE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='REVENUE']"
		[Register ("REVENUE")]
		public static global::Pro.Piwik.Sdk.QueryParams Revenue {
			get {
				if (REVENUE_jfieldId == IntPtr.Zero)
					REVENUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REVENUE", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, REVENUE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for SCREEN_RESOLUTION. It uses the same object-type descriptor as every other
		/// constant, since all of them have type QueryParams.
		/// </summary>
		static IntPtr SCREEN_RESOLUTION_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='SCREEN_RESOLUTION']"
		[Register ("SCREEN_RESOLUTION")]
		public static global::Pro.Piwik.Sdk.QueryParams ScreenResolution {
			get {
				if (SCREEN_RESOLUTION_jfieldId == IntPtr.Zero)
					SCREEN_RESOLUTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SCREEN_RESOLUTION", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SCREEN_RESOLUTION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for SCREEN_SCOPE_CUSTOM_VARIABLES. The long name is passed verbatim, so changing
		/// even one underscore would make the lookup fail.
		/// </summary>
		static IntPtr SCREEN_SCOPE_CUSTOM_VARIABLES_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='SCREEN_SCOPE_CUSTOM_VARIABLES']"
		[Register ("SCREEN_SCOPE_CUSTOM_VARIABLES")]
		public static global::Pro.Piwik.Sdk.QueryParams ScreenScopeCustomVariables {
			get {
				if (SCREEN_SCOPE_CUSTOM_VARIABLES_jfieldId == IntPtr.Zero)
					SCREEN_SCOPE_CUSTOM_VARIABLES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SCREEN_SCOPE_CUSTOM_VARIABLES", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SCREEN_SCOPE_CUSTOM_VARIABLES_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID of SEARCH_CATEGORY. In JNI, static and instance field IDs are not interchangeable;
		/// this one is obtained and used only with the static calls.
		/// </summary>
		static IntPtr SEARCH_CATEGORY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='SEARCH_CATEGORY']"
		[Register ("SEARCH_CATEGORY")]
		public static global::Pro.Piwik.Sdk.QueryParams SearchCategory {
			get {
				if (SEARCH_CATEGORY_jfieldId == IntPtr.Zero)
					SEARCH_CATEGORY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SEARCH_CATEGORY", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SEARCH_CATEGORY_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for SEARCH_KEYWORD, used only by the SearchKeyword getter.
		/// </summary>
		static IntPtr SEARCH_KEYWORD_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='SEARCH_KEYWORD']"
		[Register ("SEARCH_KEYWORD")]
		public static global::Pro.Piwik.Sdk.QueryParams SearchKeyword {
			get {
				if (SEARCH_KEYWORD_jfieldId == IntPtr.Zero)
					SEARCH_KEYWORD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SEARCH_KEYWORD", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SEARCH_KEYWORD_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for SEARCH_NUMBER_OF_HITS. The property's type is the enum, so no count is
		/// computed here.
		/// </summary>
		static IntPtr SEARCH_NUMBER_OF_HITS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='SEARCH_NUMBER_OF_HITS']"
		[Register ("SEARCH_NUMBER_OF_HITS")]
		public static global::Pro.Piwik.Sdk.QueryParams SearchNumberOfHits {
			get {
				if (SEARCH_NUMBER_OF_HITS_jfieldId == IntPtr.Zero)
					SEARCH_NUMBER_OF_HITS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SEARCH_NUMBER_OF_HITS", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SEARCH_NUMBER_OF_HITS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for SECONDS. It is kept apart from MINUTES_jfieldId even though both are filled
		/// the same way.
		/// </summary>
		static IntPtr SECONDS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='SECONDS']"
		[Register ("SECONDS")]
		public static global::Pro.Piwik.Sdk.QueryParams Seconds {
			get {
				if (SECONDS_jfieldId == IntPtr.Zero)
					SECONDS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SECONDS", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SECONDS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID of SEND_IMAGE, looked up on the first get and then used for a plain static object
		/// read.
		/// </summary>
		static IntPtr SEND_IMAGE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='SEND_IMAGE']"
		[Register ("SEND_IMAGE")]
		public static global::Pro.Piwik.Sdk.QueryParams SendImage {
			get {
				if (SEND_IMAGE_jfieldId == IntPtr.Zero)
					SEND_IMAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SEND_IMAGE", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SEND_IMAGE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for SESSION_START. The order inside the getter is fixed: look up if zero, then
		/// read, then wrap, because the read needs a valid ID.
		/// </summary>
		static IntPtr SESSION_START_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='SESSION_START']"
		[Register ("SESSION_START")]
		public static global::Pro.Piwik.Sdk.QueryParams SessionStart {
			get {
				if (SESSION_START_jfieldId == IntPtr.Zero)
					SESSION_START_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SESSION_START", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SESSION_START_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for SHIPPING, stored in its own static so this constant's first access does not
		/// depend on any other.
		/// </summary>
		static IntPtr SHIPPING_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='SHIPPING']"
		[Register ("SHIPPING")]
		public static global::Pro.Piwik.Sdk.QueryParams Shipping {
			get {
				if (SHIPPING_jfieldId == IntPtr.Zero)
					SHIPPING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SHIPPING", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SHIPPING_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for SITE_ID. WEBSITE_ID further down is a separate Java constant with its own ID.
		/// </summary>
		static IntPtr SITE_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='SITE_ID']"
		[Register ("SITE_ID")]
		public static global::Pro.Piwik.Sdk.QueryParams SiteId {
			get {
				if (SITE_ID_jfieldId == IntPtr.Zero)
					SITE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SITE_ID", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SITE_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID of SUBTOTAL. Nothing here converts the constant to its string form; the getter only
		/// returns the wrapper.
		/// </summary>
		static IntPtr SUBTOTAL_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='SUBTOTAL']"
		[Register ("SUBTOTAL")]
		public static global::Pro.Piwik.Sdk.QueryParams Subtotal {
			get {
				if (SUBTOTAL_jfieldId == IntPtr.Zero)
					SUBTOTAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUBTOTAL", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SUBTOTAL_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for TAX. As with the other getters, GetObject releases the local reference from
		/// the read, so repeated calls do not accumulate references.
		/// </summary>
		static IntPtr TAX_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='TAX']"
		[Register ("TAX")]
		public static global::Pro.Piwik.Sdk.QueryParams Tax {
			get {
				if (TAX_jfieldId == IntPtr.Zero)
					TAX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TAX", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TAX_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for TOTAL_NUMBER_OF_VISITS. A failed lookup raises an error rather than leaving
		/// a usable ID behind.
		/// </summary>
		static IntPtr TOTAL_NUMBER_OF_VISITS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='TOTAL_NUMBER_OF_VISITS']"
		[Register ("TOTAL_NUMBER_OF_VISITS")]
		public static global::Pro.Piwik.Sdk.QueryParams TotalNumberOfVisits {
			get {
				if (TOTAL_NUMBER_OF_VISITS_jfieldId == IntPtr.Zero)
					TOTAL_NUMBER_OF_VISITS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOTAL_NUMBER_OF_VISITS", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOTAL_NUMBER_OF_VISITS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for TRAFFIC_SOURCE_NAME. It and TRAFFIC_SOURCE_VERSION below are two constants
		/// with separate IDs.
		/// </summary>
		static IntPtr TRAFFIC_SOURCE_NAME_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='TRAFFIC_SOURCE_NAME']"
		[Register ("TRAFFIC_SOURCE_NAME")]
		public static global::Pro.Piwik.Sdk.QueryParams TrafficSourceName {
			get {
				if (TRAFFIC_SOURCE_NAME_jfieldId == IntPtr.Zero)
					TRAFFIC_SOURCE_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRAFFIC_SOURCE_NAME", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRAFFIC_SOURCE_NAME_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID of TRAFFIC_SOURCE_VERSION, resolved the first time TrafficSourceVersion is read.
		/// </summary>
		static IntPtr TRAFFIC_SOURCE_VERSION_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='TRAFFIC_SOURCE_VERSION']"
		[Register ("TRAFFIC_SOURCE_VERSION")]
		public static global::Pro.Piwik.Sdk.QueryParams TrafficSourceVersion {
			get {
				if (TRAFFIC_SOURCE_VERSION_jfieldId == IntPtr.Zero)
					TRAFFIC_SOURCE_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRAFFIC_SOURCE_VERSION", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRAFFIC_SOURCE_VERSION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for URL_PATH. The getter returns the constant; this class does nothing with URLs
		/// itself.
		/// </summary>
		static IntPtr URL_PATH_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='URL_PATH']"
		[Register ("URL_PATH")]
		public static global::Pro.Piwik.Sdk.QueryParams UrlPath {
			get {
				if (URL_PATH_jfieldId == IntPtr.Zero)
					URL_PATH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "URL_PATH", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, URL_PATH_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for USER_AGENT, kept after its first lookup like each other ID in this class.
		/// </summary>
		static IntPtr USER_AGENT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='USER_AGENT']"
		[Register ("USER_AGENT")]
		public static global::Pro.Piwik.Sdk.QueryParams UserAgent {
			get {
				if (USER_AGENT_jfieldId == IntPtr.Zero)
					USER_AGENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_AGENT", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USER_AGENT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for USER_ID. USER_ID_DATA_MANAGER below only shares the prefix, and the
		/// exact-match lookup keeps the two apart.
		/// </summary>
		static IntPtr USER_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='USER_ID']"
		[Register ("USER_ID")]
		public static global::Pro.Piwik.Sdk.QueryParams UserId {
			get {
				if (USER_ID_jfieldId == IntPtr.Zero)
					USER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_ID", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USER_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID of USER_ID_DATA_MANAGER, looked up by its full spelling rather than the shorter
		/// USER_ID.
		/// </summary>
		static IntPtr USER_ID_DATA_MANAGER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='USER_ID_DATA_MANAGER']"
		[Register ("USER_ID_DATA_MANAGER")]
		public static global::Pro.Piwik.Sdk.QueryParams UserIdDataManager {
			get {
				if (USER_ID_DATA_MANAGER_jfieldId == IntPtr.Zero)
					USER_ID_DATA_MANAGER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_ID_DATA_MANAGER", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USER_ID_DATA_MANAGER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for VALUE. The static property Value returns this constant and has nothing to do
		/// with reading a value from an instance.
		/// </summary>
		static IntPtr VALUE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='VALUE']"
		[Register ("VALUE")]
		public static global::Pro.Piwik.Sdk.QueryParams Value {
			get {
				if (VALUE_jfieldId == IntPtr.Zero)
					VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VALUE", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VALUE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for VISITOR_ID. As with USER_ID, a similarly named _DATA_MANAGER constant
		/// follows with its own ID.
		/// </summary>
		static IntPtr VISITOR_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='VISITOR_ID']"
		[Register ("VISITOR_ID")]
		public static global::Pro.Piwik.Sdk.QueryParams VisitorId {
			get {
				if (VISITOR_ID_jfieldId == IntPtr.Zero)
					VISITOR_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VISITOR_ID", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VISITOR_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for VISITOR_ID_DATA_MANAGER, filled on the first use of VisitorIdDataManager.
		/// </summary>
		static IntPtr VISITOR_ID_DATA_MANAGER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='VISITOR_ID_DATA_MANAGER']"
		[Register ("VISITOR_ID_DATA_MANAGER")]
		public static global::Pro.Piwik.Sdk.QueryParams VisitorIdDataManager {
			get {
				if (VISITOR_ID_DATA_MANAGER_jfieldId == IntPtr.Zero)
					VISITOR_ID_DATA_MANAGER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VISITOR_ID_DATA_MANAGER", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VISITOR_ID_DATA_MANAGER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID of VISIT_SCOPE_CUSTOM_VARIABLES. It is spelled VISIT_ rather than VISITOR_, and the
		/// lookup needs that exact prefix.
		/// </summary>
		static IntPtr VISIT_SCOPE_CUSTOM_VARIABLES_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='VISIT_SCOPE_CUSTOM_VARIABLES']"
		[Register ("VISIT_SCOPE_CUSTOM_VARIABLES")]
		public static global::Pro.Piwik.Sdk.QueryParams VisitScopeCustomVariables {
			get {
				if (VISIT_SCOPE_CUSTOM_VARIABLES_jfieldId == IntPtr.Zero)
					VISIT_SCOPE_CUSTOM_VARIABLES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VISIT_SCOPE_CUSTOM_VARIABLES", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VISIT_SCOPE_CUSTOM_VARIABLES_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for WEBSITE_ID, the last constant with a property here. A constant added to the
		/// Java enum would appear in Values() but would have no property until one like these is
		/// written.
		/// </summary>
		static IntPtr WEBSITE_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/field[@name='WEBSITE_ID']"
		[Register ("WEBSITE_ID")]
		public static global::Pro.Piwik.Sdk.QueryParams WebsiteId {
			get {
				if (WEBSITE_ID_jfieldId == IntPtr.Zero)
					WEBSITE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WEBSITE_ID", "Lpro/piwik/sdk/QueryParams;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WEBSITE_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// JNI handle of the Java class, read from _members on each use. Every field lookup and
		/// field read above passes it as the class to search.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the shared member table, so its lookups resolve against
		/// pro/piwik/sdk/QueryParams. The attributes hide it from the debugger and from editor
		/// completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the same Java class handle as class_ref to the base class, so both sides agree
		/// on which Java class this wrapper binds.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the typeof(QueryParams) that was given to _members, pairing the managed type
		/// with the Java class reported by ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether the wrapper takes over that
		/// handle or leaves it with the caller. Being internal, it cannot be called from outside
		/// this assembly, so callers obtain instances through the properties, ValueOf and Values.
		/// </summary>
		internal QueryParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Pairs the JNI class name with the managed type, and class_ref, the method invoker and
		/// the threshold members above all read from it. As a static field initializer it runs
		/// before any static member can reach it through class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("pro/piwik/sdk/QueryParams", typeof (QueryParams));

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lpro/piwik/sdk/QueryParams;", "")]
		public static unsafe global::Pro.Piwik.Sdk.QueryParams ValueOf (string name)
		{
			// Converts the managed name to a Java string, producing a local reference that this
			// method owns and frees in the finally block.
			IntPtr native_name = JNIEnv.NewString (name);
			// Method name plus JNI signature, which StaticMethods uses to find the Java valueOf
			// taking one String and returning a QueryParams.
			const string __id = "valueOf.(Ljava/lang/String;)Lpro/piwik/sdk/QueryParams;";
			try {
				// One argument slot on the stack holds the Java string handle. Stack memory ends
				// with the method, so nothing here needs freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf matches the constant name exactly and case-sensitively. For
				// example, "EVENT_NAME" yields the same constant as EventName, while "EventName"
				// makes Java throw IllegalArgumentException, which comes out of this call as an
				// exception.
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result's local reference is handed to GetObject with TransferLocalRef, just
				// as in the property getters.
				return global::Java.Lang.Object.GetObject<global::Pro.Piwik.Sdk.QueryParams> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs both on success and when valueOf throws, so the Java copy of name is always
				// released.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='pro.piwik.sdk']/enum[@name='QueryParams']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lpro/piwik/sdk/QueryParams;", "")]
		public static unsafe global::Pro.Piwik.Sdk.QueryParams[] Values ()
		{
			// Key for the enum's no-argument values method, which returns an array of QueryParams.
			const string __id = "values.()[Lpro/piwik/sdk/QueryParams;";
			// Passes null for the arguments because values takes none. Java returns a fresh array
			// on each call, so changing a returned array never affects the enum.
			JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray copies the Java array into a managed QueryParams[] and takes over the local
			// reference. The elements follow the Java enum's ordinal order, which need not match
			// the alphabetical order of the properties above; index 0 is whichever constant Java
			// declares first.
			return (global::Pro.Piwik.Sdk.QueryParams[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Pro.Piwik.Sdk.QueryParams));
		}

	}
}

/*
 * Chooses which sub-property control to build for a property, based on the statement's format and
 * the orientation flags of the property's sub-properties. A D1 statement always gets the
 * physical-person control, whatever the orientation. Otherwise the horizontal and vertical flags
 * select a mixed, horizontal or vertical D2 control, and an exception is thrown when neither flag
 * is set.
 */
using System;
using System.Linq;

namespace KtimaStatement.UIForms.SubPropUserControls {
	internal class SubPropControlFactory {
		private PROP _prop = null;
		private KtimaStatementEntities _context = null;
		private STATEMENT _statement = null;

		public SubPropControlFactory(PROP prop,KtimaStatementEntities context, STATEMENT statement) {
			_context = context;
			_statement = statement;
			_prop = prop;
		}

		public bool IsSubPropHorizontal {
			get {
				// Only the first sub-property's flag is read. A null property or an empty SUBPROP
				// collection yields false.
				if (_prop == null || _prop.SUBPROP.Count == 0) return false;
				return _prop.SUBPROP.First().is_hor;
			}
		}

		public bool IsSubPropVertical {
			get {
				if (_prop == null || _prop.SUBPROP.Count == 0) return false;
				return _prop.SUBPROP.First().IsVertical;
			}
		}

		public bool IsStatementD1Format {
			get {
				if (_statement == null) return false;
				return _statement.IsD1Type;
			}
		}

		public ISubPropControl GetSubPropController() {
			if (IsStatementD1Format) {
				return new D1PhysicalPersonSubProp(_context,_prop);
			}
			// The mixed case must be tested first. Otherwise a property with both flags set would
			// fall into the horizontal branch.
			if (IsSubPropHorizontal && IsSubPropVertical) {
				return new D2SubPropMixed(_context, _prop);
			}
			if (IsSubPropHorizontal) {
				return new D2SubPropHorizontal(_context, _prop);
			}
			if (IsSubPropVertical) {
				return new D2SubPropVertical(_context, _prop);
			}
			// This line is reached only for non-D1 statements, so the type reads "D2".
			string statementType = IsStatementD1Format ? "D1" : "D2";
			throw new Exception(string.Format("Cannot return coontrol. \nParameters: statement type {0} vertical: {1} horizontal {2}",statementType,IsSubPropVertical,IsSubPropHorizontal));
		}
	}
}

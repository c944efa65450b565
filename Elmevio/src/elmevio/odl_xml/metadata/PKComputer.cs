/*
 * Works out, for each element reachable from a starting XSD element, which single child element or
 * attribute acts as its primary key, and returns the results as a map keyed by element name. The
 * walk goes down the type tree. At each element, key constraints inherited from the parent have
 * their selector paths narrowed by the element's name, and the element's own type keys are
 * appended. Keys whose selector has been fully consumed then supply the fields for that element.
 * If any element can't be resolved or any field can't be mapped to a simple child or direct
 * attribute, the whole computation returns null.
 */
using ocean.common;
using elmevio.odl.intf.types.erschema;
using java.lang;
using StringImpl = com.ms.vjsharp.lang.StringImpl;

using elmevio.odl_xml.helpers;

namespace elmevio.odl_xml.metadata
{

	
	public class PKComputer
	{
		/** return null if failed
		 * @param elemMap
		 * @param elem
		 */
		public static XMLPrimKeyMap tryComputePK(XSDElem elem, XSDElemMap elemMap)
		{
			// The walk starts with no inherited keys and an empty result map, so only key
			// constraints declared on types reached during the walk take part.
			XMLPrimKeyMap res =
					tryComputePK(elem, XSDKeys.EMPTY, XMLPrimKeyMap.EMPTY, elemMap);
			return res;
		}

		private static XMLPrimKeyMap tryComputePK(XSDElem elem, XSDKeys pks,
			XMLPrimKeyMap ret, XSDElemMap elemMap)
		{
			XSDDefElem defElem = XMLSchemaHelper.tryResolveDefElem(elem, elemMap);
			if (defElem == null) 
				return null;
			string name = defElem.getName();
			// Narrowing happens before this type's keys are added. Inherited keys consume one
			// selector step for this name. The type's own keys start relative to this element, so
			// a selector made only of this-steps matches here.
			pks = narrowPKSelector(pks, name);
			
			XSDType type = defElem.getType();
			pks = pks.concat(type.getPrimaryKeys());
			// Recording this element's key first means a failure here stops the walk before any
			// children are visited.
			ret = tryAddPKToElem(name, type.getType(), type.getAttributes(), pks,
				elemMap, ret);
			if (ret == null) 
				return null;
			// Every child receives the same key list and narrows it by its own name, so sibling
			// branches do not affect each other's selectors.
			return tryComputePK(type.getType(), pks, ret, elemMap);
		}

		private static XMLPrimKeyMap tryComputePK(XSDTypeVariant type, XSDKeys pks,
			XMLPrimKeyMap ret, XSDElemMap elemMap)
		{
			if (type.isSimple()) 
				return ret;
			if (type.isSequence()) 
				return tryComputePK(type.asSequence(), pks, ret, elemMap);
			if (type.isChoice()) 
				return tryComputePK(type.asChoice(), pks, ret, elemMap);
			if (type.isAll()) 
				return tryComputePK(type.asAll(), pks, ret, elemMap);
			throw Err.errM(type);
		}

		private static XMLPrimKeyMap tryComputePK(XSDComplexGroup group, XSDKeys pks,
			XMLPrimKeyMap ret, XSDElemMap elemMap)
		{
			return tryComputePK(group.getElems(), pks, ret, elemMap);
		}

		private static XMLPrimKeyMap tryComputePK(XSDElemMap types, XSDKeys pks,
			XMLPrimKeyMap ret, XSDElemMap elemMap)
		{
			// Null entries are skipped, and the first child that fails makes the whole result
			// null.
			foreach (XSDElem elem in types.getAll()) {
				if (elem == null)
					continue;
				ret = tryComputePK(elem, pks, ret, elemMap);
				if (ret == null)
					return null;
			}
			return ret;
		}

		private static XMLPrimKeyMap tryComputePK(XSDElems elems, XSDKeys pks,
			XMLPrimKeyMap ret, XSDElemMap elemMap)
		{
			XSDElemMap types = tryAsMap(elems, elemMap);
			if (types == null) 
				return null;
			var result = tryComputePK(types, pks, ret, elemMap);

			return result;
		}

		private static XMLPrimKeyMap tryAddPKToElem(string name,
			XSDTypeVariant type, XSDAttributes attributes, XSDKeys pks,
			XSDElemMap elemMap, XMLPrimKeyMap ret)
		{
			// A simple type yields an empty child map, so any element field fails its lookup in
			// tryAddElemPK.
			XSDElemMap innerElems = tryGetXSDElemMap(type, elemMap);
			if (innerElems == null) 
				return null;
			XMLPrimKeys key = tryGetElementPK(attributes, innerElems, pks, elemMap);
			if (key == null)
				return null;
			// An element name reached along more than one path must produce an equal key each
			// time, otherwise the result is null; the first entry stored is kept.
			XMLPrimKeyEntry found = ret.tryGet(name);
			if (found != null) {
				if (!samePK(key, found.getKey()))
					return null;
			} else
				ret = ret.put(XMLPrimKeyEntry.create(name, key));
			return ret;
		}

		private static bool samePK(XMLPrimKeys keys, XMLPrimKeys keys2)
		{
			var same = keys.Equals(keys2);


			return (same);
		}

		private static XSDElemMap tryGetXSDElemMap(XSDTypeVariant type,
			XSDElemMap elemMap)
		{
			if (type.isSimple()) 
				return XSDElemMap.EMPTY;
			if (type.isSequence()) 
				return tryAsMap(type.asSequence(), elemMap);
			if (type.isChoice()) 
				return type.asChoice().getElems();
			if (type.isAll()) 
				return type.asAll().getElems();
			throw Err.errM(type);
		}

		/// <summary>
		/// Builds a child map keyed by resolved element names. With duplicate names only the first
		/// occurrence is kept, and one unresolvable element makes the result null.
		/// </summary>
		private static XSDElemMap tryAsMap(XSDElems elems, XSDElemMap elemMap)
		{
			XSDElemMap ret = XSDElemMap.EMPTY;
			var size = elems.size();
			for (var i = 0; i < size; i++) {
				XSDElem elem = elems.get(i);
				XSDDefElem def = XMLSchemaHelper.tryResolveDefElem(elem, elemMap);
				if (def == null)
					return null;
				string name = def.getName();
				if (!ret.hasKey(name))
					ret = ret.put(elem.setKey(name));
			}
			return ret;
		}

		private static XMLPrimKeys tryGetElementPK(XSDAttributes attributes,
			XSDElemMap innerElems, XSDKeys pks, XSDElemMap elemMap)
		{
			// Only keys whose selector has been narrowed down to this element contribute fields
			// here.
			XPathFields fields = getCurrentElemFields(pks);
			XMLPrimKeys ret = null;
			//run thru fields obtained
			var size = fields.size();
			for (var i = 0; i < size; i++) {
				XPathField field = fields.get(i);
				// A field that is all-prefixed, or that still has steps after leading this-steps
				// are removed, points below this element and makes the key unusable.
				if (field.getIsAllPrefixed())
					return null;
				if (removeThis(field.getSteps()).size() != 0)
					return null;
				XPathFieldAccessor access = field.getLast();
				if (access.isElement()) {
					//only direct child elements
					XPathNameTest test = tryAsTest(access.asElement());
					if (test != null) {
						ret = tryAddElemPK(test, innerElems, ret, elemMap);
						if (ret == null)
							return null;
					}
				} else if (access.isAttr()) {
					//only direct children attributes
					string name = tryGetName(access.asAttr());
					if (name == null)
						return null;
					ret = tryAddAttr(attributes, name, ret);
					if (ret == null)
						return null;
				} else
					throw Err.errM(access);
			}
			// No fields gives an explicit "no key" value. If fields exist but each was skipped as
			// a this-step, ret is still null and the caller treats that as failure.
			return fields.size() == 0 ? (XMLPrimKeys.createNone()) : ret;
		}


		/** name test on element
		 * @param innerElems types to search for element
		 * @param retOrNull */
		private static XMLPrimKeys tryAddElemPK(XPathNameTest t,
			XSDElemMap innerElems, XMLPrimKeys retOrNull, XSDElemMap elemMap)
		{
			string name = tryGetName(t); //null on all
			if (name == null)
				return null;
			XSDElem elem = innerElems.tryGet(name);
			if (elem == null)
				return null;
			XSDDefElem def = XMLSchemaHelper.tryResolveDefElem(elem, elemMap);
			if (def == null)
				return null;
			// Only a child whose resolved type is simple can serve as a key element.
			if (!isSimple(def.getType()))
				return null;
			XMLPrimKey key = XMLPrimKey.createElem(name);
			// A second field arriving with retOrNull already set produces null, so only
			// single-field keys succeed.
			return retOrNull != null ? (null as XMLPrimKeys) : (XMLPrimKeys.createKey(key));
		}

		/** @param type has to be resolved already */
		private static bool isSimple(XSDType type)
		{
			var varType = type.getType();
			if (varType.isSimple()) 
				return true;
			if (varType.isSequence() || varType.isChoice() || varType.isAll())
				return false;
			throw Err.errM(varType);
		}

		/** null on all */
		private static string tryGetName(XPathNameTest test)
		{
			// A wildcard or NcName test names no specific node, so it can't select a key field.
			if (test.isAll()
				|| test.isNcName())
				return null;
			if (test.isQName())
				return test.asQName().getName();
			throw Err.errM(test);
		}


		private static XMLPrimKeys tryAddAttr(XSDAttributes attributes, string name,
			XMLPrimKeys retOrNull)
		{
			XSDAttribute attr = attributes.tryGet(name);
			if (attr == null)
				return null; //process only attributes in the elem attributes directly
			XMLPrimKey key = XMLPrimKey.createAttr(attr.getName());
			return retOrNull != null ? (null as XMLPrimKeys) : (XMLPrimKeys.createKey(key));
		}

		private static XPathNameTest tryAsTest(XPathStep s)
		{
			if (s.isThisStep())
				return null;
			if (s.isNameTest())
				return s.asNameTest();
			throw Err.errM(s);
		}

		private static XPathFields getCurrentElemFields(XSDKeys pks)
		{
			XPathFields fields = XPathFields.EMPTY;
			var size = pks.size();
			for (var i = 0; i < size; i++) {
				XSDKey pk = pks.get(i);
				// A key applies here if any one of its selector paths is empty once leading
				// this-steps are removed.
				if (hasThisPath(pk.getSelector()))
					fields = fields.concat(pk.getFields());
				
			}
			return fields;
		}

		private static bool hasThisPath(XPathSelector selector)
		{
			var size = selector.size();
			for (var i = 0; i < size; i++) {
				XPathPath path = selector.get(i);
				XPathSteps steps = removeThis(path.getSteps());
				if (steps.size() == 0)
					return true;
			}
			return false;
		}

		private static XSDKeys narrowPKSelector(XSDKeys pks, string name)
		{
			XSDKeys ret = XSDKeys.EMPTY;
			var size = pks.size();
			for (var i = 0; i < size; i++) {
				XSDKey pk = pks.get(i);
				XPathSelector newSelector = tryNarrowSelector(pk.getSelector(), name);
				// Keys left with no surviving selector paths are dropped, because they can't reach
				// this element or anything below it.
				if (newSelector != null)
					ret = ret.add(pk.setSelector(newSelector));
			}
			return ret;
		}

		/** narrow to paths having this path */
		private static XPathSelector tryNarrowSelector(XPathSelector selector,
			string name)
		{
			XPathSelector ret = XPathSelector.EMPTY;
			var size = selector.size();
			for (var i = 0; i < size; i++) {
				XPathPath sel = selector.get(i);
				// One all-prefixed path makes the whole selector null, which drops the key.
				if (sel.getIsAllPrefixed())
					return null;
				XPathSteps steps = tryNarrowSteps(sel.getSteps(), name);
				if (steps != null)
					ret = ret.add(sel.setSteps(steps));
			}
			return ret.size() != 0 ? ret : null;
		}

		/** @param name used to check register it */
		private static XPathSteps tryNarrowSteps(XPathSteps steps, string name)
		{
			// Example: a path whose only step is QName "item", narrowed at an element named
			// "item", loses that step and becomes empty, so hasThisPath is true there. Narrowed at
			// an element named "other", it yields null. A path that is already empty yields null,
			// because its target was the parent.
			steps = removeThis(steps);
			if (steps.size() == 0)
				return null; //end of steps, and this is not the end

				//here is serious deficiency in using it!!! there is no notion where I am
			XPathStep first = steps.get(0);
			var test = asNameTest(first);
			// A wildcard step matches any element name and is consumed.
			if (test.isAll())
				return steps.remove(0); //pass thru
			if (test.isQName()) {
				//check
				return
					!StringImpl.equals(test.asQName().getName(), name) ? (
						null as XPathSteps) : steps.remove(0);
			}
			// An NcName step is consumed without comparing names.
			if (test.isNcName()) {
				//inheritance
				return steps.remove(0);
			}
			throw Err.errM(test);
		}

		private static XPathNameTest asNameTest(XPathStep step)
		{
			if (step.isThisStep())
				throw Err.err();
			if (step.isNameTest()) return step.asNameTest();
			throw Err.errM(step);
		}

		private static XPathSteps removeThis(XPathSteps steps)
		{
			// Strips leading this-steps only; this-steps that come after a name test are left in
			// place.
			for (; steps.size() > 0 && isThisStep(steps.get(0));)
				steps = steps.remove(0);
			return steps;
		}

		private static bool isThisStep(XPathStep step)
		{
			if (step.isThisStep())
				return true;
			if (step.isNameTest())
				return false;
			throw Err.errM(step);
		}


	}

}

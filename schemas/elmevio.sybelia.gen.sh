#!/bin/sh
# regenerates the value types of sybelia, htmlparser and pdfgenerator (issue 17) from their specs;
# run from the repository root
set -e
V=${VALGEN:-../shared/valgen/valgen}
S=003_elmevio/src
gen() { python3 "$V" -o "$S/$1" "schemas/$2.vspec"; }
gen htmlparser/parser/css/intf/types elmevio.htmlparser.parser.css.intf.types
gen htmlparser/parser/css/types elmevio.htmlparser.parser.css.types
gen htmlparser/parser/css/helpers elmevio.htmlparser.parser.css.helpers
gen htmlparser/resourcereader elmevio.htmlparser.resourcereader
gen pdfgenerator/types elmevio.pdfgenerator.types
gen sybelia/intf/types elmevio.sybelia.intf.types
gen sybelia/data/exprformatter/calendar/types elmevio.sybelia.data.exprformatter.calendar.types
gen sybelia/chart/types elmevio.sybelia.chart.types
gen sybelia/chart/intf/types/doc elmevio.sybelia.chart.intf.types.doc
gen sybelia/chart/intf/types/desc elmevio.sybelia.chart.intf.types.desc
gen sybelia/chart/layout/impl/types elmevio.sybelia.chart.layout.impl.types
gen sybelia/clipboard/html/exportHtml/types elmevio.sybelia.clipboard.html.exportHtml.types
gen sybelia/clipboard/html/exportHtml/helper elmevio.sybelia.clipboard.html.exportHtml.helper
gen sybelia/clipboard/html/exportHtml/external/types elmevio.sybelia.clipboard.html.exportHtml.external.types
gen sybelia/clipboard/html/importHtml/types elmevio.sybelia.clipboard.html.importHtml.types
gen sybelia/clipboard/html/importHtml/to_rscontent/columnwidths/columns elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns
gen sybelia/clipboard/html/importHtml/to_rscontent/columnwidths/types elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types
gen sybelia/layout/types elmevio.sybelia.layout.types
gen sybelia/search/types elmevio.sybelia.search.types
gen sybelia/search elmevio.sybelia.search
gen sybelia/impltypes elmevio.sybelia.impltypes

src/bin/LINQtoSQLStoredProc.dll: src/*.cs
	mkdir -p src/bin
	mcs -t:library -out:$@ -r:System.Web,System.Data,System.Data.Linq,System.Configuration src/*.cs

.PHONY: test
test: src/bin/LINQtoSQLStoredProc.dll
	test/run

set -e
python3 stubs/highscore_server.py 18765 & a=$!
python3 stubs/highscore_server.py 18766 OTHER_SECRET & b=$!
trap 'kill $a $b' EXIT
dotnet build
run() { http_proxy=http://127.0.0.1:$1 dotnet run --no-build -- "${@:2}"; }
diff - <(run 18765 PostAndGetScore 100 250 50; run 18765 GetScore 120; run 18766 PostAndGetScore 10; run 18767 GetScore 10) <<'END'
100: rank 1 of 1
250: rank 1 of 2
50: rank 3 of 3
120: rank 2 of 3
10: rank  of 
10: rank  of 
END

// Stand-in Sandcastle presentation script: the pages need none.

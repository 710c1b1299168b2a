// Touch input as a user gives it through the player, shared by the play tests.
static class Drive
{
	// The first tap that ends the intro pose.
	public static void FirstTap(Session s)
	{
		s.Do("touch 640 360");
		s.Do("release");
		s.Do("wait 0.5");
	}

	// Draw and hold the finger `frames` frames at x,y (the aim drifts that way while held), let go.
	public static void Draw(Session s, int x, int y, int frames)
	{
		s.Do("touch 640 360");
		for (int i = 0; i < frames; i++)
			s.Do("drag " + x + " " + y);
		s.Do("release");
	}
}

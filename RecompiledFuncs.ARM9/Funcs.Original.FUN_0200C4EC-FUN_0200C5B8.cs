/*
 * Runs three guest Thumb routines against the RecompContext registers and emulated Memory, and
 * charges Scheduler.Cycles for each fetch, load and branch. FUN_0200C4EC calls two routines and
 * stores the low halfword of the result at offset 6 of the block at 34697696. FUN_0200C514 reads
 * that halfword back as the argument for its FUN_0200C614 and FUN_0200C650 calls. FUN_0200C514
 * also hands its stack locals to FUN_0200C5B8, which saves two bit fields of the halfword at
 * 67109380 there and forces new values, and later passes the same locals to FUN_0200C5EC. Each
 * method returns through its popped or link address, and the two that make calls can be re-entered
 * just past an interrupted call through their resume labels.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Builds an 8-byte frame whose low word doubles as a zeroed local passed by address to
            /// FUN_02000732. It then calls FUN_02002F08 with the registers FUN_02000732 left, and
            /// keeps the low 16 bits of the final R0.
            /// </summary>
            public static void FUN_0200C4EC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200C4EC);
                // The caller's return address with the Thumb bit dropped. A popped target equal to
                // it is an ordinary return rather than a jump elsewhere.
                uint leafKey = ctx.R14 & ~1u;
                // While a call chain is being rebuilt after an unwind, execution jumps straight to
                // the point after the interrupted call instead of re-running the prologue. The
                // registers and stack are taken as already in place.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200C4FC)) goto resume_L0200C4FC;
                    if (Recomp.TakePendingResume(0x0200C500)) goto resume_L0200C500;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C4E0, 8, true);
                Recomp.NoteBlock(ctx, 0x0200C4EC);

	// Lets due scheduler events run before the body once the cycle count has reached the next
	// event time.
	if (Scheduler.Cycles >= Scheduler.NextEvent)
		Recomp.HandleEvents(ctx, 0x0200C4EC);

	uint pushBase = ctx.R13;
	uint dest = pushBase - 8;
	// Pushes R3 and R14 as one block with R3 at the lower address, then refunds the cycles saved
	// by a sequential two-word store.
	Memory.Write32(dest + 0, ctx.R3);
	Memory.Write32(dest + 4, ctx.R14);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(dest, 2, true);
	ctx.R13 = pushBase - 8;

        uint zero = 0;
        ctx.N = (int)zero < 0;
        ctx.Z = zero == 0;
        ctx.R0 = zero;
        // Overwrites the saved-R3 slot with zero, so the slot becomes a local word. R3 on exit is
        // whatever this slot holds then, not the caller's R3.
        Memory.Write32(ctx.R13 + 0, ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C508);
	// 34697700 is 34697696 + 4, so this argument points four bytes past the block whose halfword
	// at offset 6 is written below.
	ctx.R1 = 34697700;

        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C50C);
	ctx.R2 = 83886081;

        // The first argument is the address of the zeroed local at the stack top, so FUN_02000732
        // can write through it.
        ctx.R0 = ctx.R13;

        Scheduler.Cycles += CPUTiming.JumpCycles(0x02000732, true);
// The link value is the next instruction with bit 0 set to mark Thumb. PushActiveCall records the
// bare address that TryResumeAt later matches.
ctx.R14 = 0x0200C4FD;
Recomp.PushActiveCall(0x0200C4FC);
Funcs.FUN_02000732(ctx);
Recomp.PopActiveCall();
// If an unwind is in progress and execution does not resume in this frame, the method leaves at
// once without touching more state.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C4FC)) return;

	resume_L0200C4FC:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C4E0, 2, true);

	Scheduler.Cycles += CPUTiming.JumpCycles(0x02002F08, false);
ctx.R14 = 0x0200C501;
Recomp.PushActiveCall(0x0200C500);
Funcs.FUN_02002F08(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C500)) return;

	resume_L0200C500:;
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200C500, 3, true);

        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C510);
	ctx.R1 = 34697696;

        // Only the low 16 bits of FUN_02002F08's R0 are kept; FUN_0200C514 loads this halfword
        // back.
        Memory.Write16(ctx.R1 + 6, (ushort)(ctx.R0));

	uint popBase = ctx.R13;
	ctx.R3 = Memory.Read32(popBase + 0);
	uint target = Memory.Read32(popBase + 4);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
	ctx.R13 = popBase + 8;

        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
	// A popped address other than the caller's is a non-local return. An address inside this
	// function is an error; any other address goes to IndirectJump and then to TailJump with the
	// original return key.
	if((target & ~1u) != leafKey)
	{
		if ((target & ~1u) >= 0x0200C4EEu && (target & ~1u) < 0x0200C514u)
			throw Recomp.JumpError("FUN_0200C4EC", 0x0200C504, target);
		var jumpSource = ctx.R14;
		Recomp.IndirectJump(ctx, target);
		Recomp.TailJump(ctx, jumpSource, leafKey);
	}
// Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit. The caller then resumes
// in the instruction set named by its return address.
ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((target & 1u) << 5), 255);
            }

            /// <summary>
            /// Returns 1 in R0 when every check passes and 0 otherwise. It exits early with 0 if
            /// FUN_0200C4D0 returns zero or if bit 1 of the byte at 50330672 + 5 is already set.
            /// Otherwise it runs its comparisons between the FUN_0200C614/FUN_0200C5B8 calls and
            /// the FUN_0200C5EC/FUN_0200C650 calls. Any mismatch sets that same bit 1, so later
            /// calls take the early exit.
            /// </summary>
            public static void FUN_0200C514(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200C514);
                uint leafKey = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200C51E)) goto resume_L0200C51E;
                    if (Recomp.TakePendingResume(0x0200C528)) goto resume_L0200C528;
                    if (Recomp.TakePendingResume(0x0200C53A)) goto resume_L0200C53A;
                    if (Recomp.TakePendingResume(0x0200C544)) goto resume_L0200C544;
                    if (Recomp.TakePendingResume(0x0200C54A)) goto resume_L0200C54A;
                    if (Recomp.TakePendingResume(0x0200C562)) goto resume_L0200C562;
                    if (Recomp.TakePendingResume(0x0200C572)) goto resume_L0200C572;
                    if (Recomp.TakePendingResume(0x0200C58A)) goto resume_L0200C58A;
                    if (Recomp.TakePendingResume(0x0200C596)) goto resume_L0200C596;
                    if (Recomp.TakePendingResume(0x0200C59C)) goto resume_L0200C59C;
                    if (Recomp.TakePendingResume(0x0200C5A6)) goto resume_L0200C5A6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C500, 5, true);
                Recomp.NoteBlock(ctx, 0x0200C514);

	if (Scheduler.Cycles >= Scheduler.NextEvent)
		Recomp.HandleEvents(ctx, 0x0200C514);

	// Pushes R3, R4, R5 and R14, a 16-byte block with the return address highest.
	uint pushBase = ctx.R13;
	uint dest = pushBase - 16;
	Memory.Write32(dest + 0, ctx.R3);
	Memory.Write32(dest + 4, ctx.R4);
	Memory.Write32(dest + 8, ctx.R5);
	Memory.Write32(dest + 12, ctx.R14);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(dest, 4, true);
	ctx.R13 = pushBase - 16;
// Reserves 16 bytes of locals: FUN_0200C5B8 fills sp+0 and sp+4, and sp+8 is passed as R1 to
// FUN_0200C614 and FUN_0200C650.
ctx.R13 = ctx.R13 - 16;

        uint one = 1;
        ctx.N = (int)one < 0;
        ctx.Z = one == 0;
        // R5 carries the result, starting at 1 and cleared only on the mismatch path at C58A.
        ctx.R5 = one;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C4D0, true);
ctx.R14 = 0x0200C51F;
Recomp.PushActiveCall(0x0200C51E);
Funcs.FUN_0200C4D0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C51E)) return;

	resume_L0200C51E:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C500, 1, true) + CPUTiming.FetchCycles(0x0200C520, 1, true);

        uint cmpLhs_C520 = ctx.R0;
        uint cmpRhs_C520 = 0;
        uint cmpDiff_C520 = cmpLhs_C520 - cmpRhs_C520;
        ctx.Z = cmpDiff_C520 == 0;
        ctx.C = cmpLhs_C520 >= cmpRhs_C520;
        ctx.V = ((int)((cmpLhs_C520 ^ cmpRhs_C520) & (cmpLhs_C520 ^ cmpDiff_C520))) < 0;
        // A zero from FUN_0200C4D0 takes the else branch, which releases the locals and returns 0
        // without further calls.
        if (!ctx.Z)
	{
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C528, true);
	}
	else
	{
	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200C520, 3, true);
ctx.R13 = ctx.R13 + 16;

        uint cleared = 0;
        ctx.N = (int)cleared < 0;
        ctx.Z = cleared == 0;
        ctx.R0 = cleared;

	uint popBase = ctx.R13;
	ctx.R3 = Memory.Read32(popBase + 0);
	ctx.R4 = Memory.Read32(popBase + 4);
	ctx.R5 = Memory.Read32(popBase + 8);
	uint target = Memory.Read32(popBase + 12);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
	ctx.R13 = popBase + 16;

        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
	if((target & ~1u) != leafKey)
	{
		// A popped address naming one of this function's own branch targets continues at that
		// label instead of leaving the method.
		switch(target & ~1u)
		{
		case 0x0200C528u:
		 goto resume_L0200C528;
		case 0x0200C53Au:
		 goto resume_L0200C53A;
		case 0x0200C562u:
		 goto resume_L0200C562;
		case 0x0200C572u:
		 goto resume_L0200C572;
		case 0x0200C58Au:
		 goto resume_L0200C58A;
		case 0x0200C596u:
		 goto resume_L0200C596;
		}
		// Targets inside this function that match no label cannot be continued and raise a jump
		// error.
		if ((target & ~1u) >= 0x0200C516u && (target & ~1u) < 0x0200C5B8u)
			throw Recomp.JumpError("FUN_0200C514", 0x0200C526, target);
		var jumpSource = ctx.R14;
		Recomp.IndirectJump(ctx, target);
		Recomp.TailJump(ctx, jumpSource, leafKey);
	}
ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((target & 1u) << 5), 255);
		return;
	}
	resume_L0200C528:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C520, 6, true);

        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C5AC);
	ctx.R4 = 50330672;

        // Isolates bit 1 of the byte at 50330672 + 5 by shifting left 30 and then right 31. For
        // example, byte 0x06 gives 0x80000000 and then 1, which equals 1, so the function returns
        // 0.
        ctx.R0 = Memory.Read8(ctx.R4 + 5);
        ctx.R0 = ctx.R0 << 30;
        ctx.R0 = ctx.R0 >> 31;
        uint cmpLhs_C530 = ctx.R0;
        uint cmpRhs_C530 = 1;
        uint cmpDiff_C530 = cmpLhs_C530 - cmpRhs_C530;
        ctx.N = (int)cmpDiff_C530 < 0;
        ctx.Z = cmpDiff_C530 == 0;
        ctx.C = cmpLhs_C530 >= cmpRhs_C530;
        ctx.V = ((int)((cmpLhs_C530 ^ cmpRhs_C530) & (cmpLhs_C530 ^ cmpDiff_C530))) < 0;
        if (!ctx.Z)
	{
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C53A, true);
	}
	else
	{
	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200C520, 3, true);
ctx.R13 = ctx.R13 + 16;

        uint cleared = 0;
        ctx.N = (int)cleared < 0;
        ctx.Z = cleared == 0;
        ctx.R0 = cleared;

	uint popBase = ctx.R13;
	ctx.R3 = Memory.Read32(popBase + 0);
	ctx.R4 = Memory.Read32(popBase + 4);
	ctx.R5 = Memory.Read32(popBase + 8);
	uint target = Memory.Read32(popBase + 12);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
	ctx.R13 = popBase + 16;

        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
	if((target & ~1u) != leafKey)
	{
		switch(target & ~1u)
		{
		case 0x0200C528u:
		 goto resume_L0200C528;
		case 0x0200C53Au:
		 goto resume_L0200C53A;
		case 0x0200C562u:
		 goto resume_L0200C562;
		case 0x0200C572u:
		 goto resume_L0200C572;
		case 0x0200C58Au:
		 goto resume_L0200C58A;
		case 0x0200C596u:
		 goto resume_L0200C596;
		}
		if ((target & ~1u) >= 0x0200C516u && (target & ~1u) < 0x0200C5B8u)
			throw Recomp.JumpError("FUN_0200C514", 0x0200C538, target);
		var jumpSource = ctx.R14;
		Recomp.IndirectJump(ctx, target);
		Recomp.TailJump(ctx, jumpSource, leafKey);
	}
ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((target & 1u) << 5), 255);
		return;
	}
	resume_L0200C53A:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C520, 3, true) + CPUTiming.FetchCycles(0x0200C540, 2, true);

        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C5B0);
	ctx.R0 = 34697696;

        ctx.R1 = ctx.R13 + 8;
        // R0 is the halfword FUN_0200C4EC stored at 34697696 + 6, and R1 points at the locals from
        // sp+8.
        ctx.R0 = Loads.Halfword(ctx.R0 + 6);
Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C614, true);
ctx.R14 = 0x0200C545;
Recomp.PushActiveCall(0x0200C544);
Funcs.FUN_0200C614(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C544)) return;

	resume_L0200C544:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C540, 3, true);

        // FUN_0200C5B8 stores the two old bit fields at sp+0 and sp+4, and FUN_0200C5EC later
        // receives the same pointer.
        ctx.R0 = ctx.R13;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C5B8, true);
ctx.R14 = 0x0200C54B;
Recomp.PushActiveCall(0x0200C54A);
Funcs.FUN_0200C5B8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C54A)) return;

	resume_L0200C54A:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C540, 7, true);

        // 2 << 26 is 0x08000000, and adding 178 gives 0x080000B2. Its byte stays in R3 for the
        // repeated test at C562.
        ctx.R2 = 2;
        ctx.R2 = ctx.R2 << 26;
        ctx.R0 = ctx.R2;
        ctx.R0 = ctx.R0 + 178;
        ctx.R3 = Memory.Read8(ctx.R0);
        uint cmpDiff_C558 = ctx.R3 - 150;
        ctx.Z = cmpDiff_C558 == 0;
        // Only a byte equal to 150 runs the halfword test here. Any other value skips to C562,
        // where the same test selects the other comparison.
        if (!ctx.Z)
	{
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C562, true);
	}
	else
	{
	Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C540, 4, true) + CPUTiming.FetchCycles(0x0200C560, 1, true);

        // 0x08000000 + 190 is 0x080000BE. Its halfword is compared with the halfword at 50330672
        // in R4, and a difference marks a mismatch.
        ctx.R2 = ctx.R2 + 190;
        ctx.R1 = Loads.Halfword(ctx.R4);
        ctx.R0 = Loads.Halfword(ctx.R2);
        uint cmpLhs_C560 = ctx.R1;
        uint cmpRhs_C560 = ctx.R0;
        uint cmpDiff_C560 = cmpLhs_C560 - cmpRhs_C560;
        ctx.Z = cmpDiff_C560 == 0;
        ctx.C = cmpLhs_C560 >= cmpRhs_C560;
        ctx.V = ((int)((cmpLhs_C560 ^ cmpRhs_C560) & (cmpLhs_C560 ^ cmpDiff_C560))) < 0;
        if (!ctx.Z)
	{
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C58A, true);
		goto resume_L0200C58A;
	}
	}
	resume_L0200C562:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C560, 2, true);

        uint cmpDiff_C562 = ctx.R3 - 150;
        ctx.Z = cmpDiff_C562 == 0;
        // With R3 equal to 150 the test above has already matched, so execution goes straight to
        // the word comparison. Otherwise the halfwords at 50330672 and 134348798 are compared
        // instead.
        if (ctx.Z)
	{
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C572, true);
	}
	else
	{
	Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C560, 6, true);

        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C5AC);
	ctx.R0 = 50330672;

        ctx.R1 = Loads.Halfword(ctx.R0);

        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C5B4);
	ctx.R0 = 134348798;

        ctx.R0 = Loads.Halfword(ctx.R0);
        uint cmpLhs_C56E = ctx.R1;
        uint cmpRhs_C56E = ctx.R0;
        uint cmpDiff_C56E = cmpLhs_C56E - cmpRhs_C56E;
        ctx.Z = cmpDiff_C56E == 0;
        ctx.C = cmpLhs_C56E >= cmpRhs_C56E;
        ctx.V = ((int)((cmpLhs_C56E ^ cmpRhs_C56E) & (cmpLhs_C56E ^ cmpDiff_C56E))) < 0;
        if (!ctx.Z)
	{
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C58A, true);
		goto resume_L0200C58A;
	}
	}
	resume_L0200C572:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C560, 7, true) + CPUTiming.FetchCycles(0x0200C580, 1, true);

        ctx.R0 = 2;

        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C5AC);
	ctx.R2 = 50330672;

        // R0 becomes 0x08000000 + 172 = 0x080000AC. Equal words there and at 50330672 + 8 skip the
        // mismatch marking.
        ctx.R0 = ctx.R0 << 26;
        ctx.R0 = ctx.R0 + 172;
        ctx.R1 = Loads.Word(ctx.R2 + 8);
        ctx.R0 = Loads.Word(ctx.R0);
        uint cmpLhs_C580 = ctx.R1;
        uint cmpRhs_C580 = ctx.R0;
        uint cmpDiff_C580 = cmpLhs_C580 - cmpRhs_C580;
        ctx.N = (int)cmpDiff_C580 < 0;
        ctx.Z = cmpDiff_C580 == 0;
        ctx.C = cmpLhs_C580 >= cmpRhs_C580;
        ctx.V = ((int)((cmpLhs_C580 ^ cmpRhs_C580) & (cmpLhs_C580 ^ cmpDiff_C580))) < 0;
        if (ctx.Z)
	{
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C596, true);
		goto resume_L0200C596;
	}
	Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C580, 4, true);

        // A word mismatch counts only when bit 0 of the byte at 50330672 + 5 is set. With that bit
        // clear, execution goes to the cleanup calls and the result stays 1.
        ctx.R0 = Memory.Read8(ctx.R2 + 5);
        ctx.R0 = ctx.R0 << 31;
        uint shifted_C586 = ctx.R0 >> 31;
        ctx.N = (int)shifted_C586 < 0;
        ctx.Z = shifted_C586 == 0;
        ctx.C = (ctx.R0 & 0x40000000u) != 0;
        ctx.R0 = shifted_C586;
        if (ctx.Z)
	{
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C596, true);
		goto resume_L0200C596;
	}
	resume_L0200C58A:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C580, 6, true);

        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C5AC);
	ctx.R2 = 50330672;

        ctx.R0 = 2;

        // Sets bit 1 of that byte, which the test at C528 checks on later calls, and clears the
        // result to 0. For example, byte 0x01 becomes 0x03.
        ctx.R1 = Memory.Read8(ctx.R2 + 5);
        ctx.R5 = 0;
        uint merged_C592 = ctx.R0 | ctx.R1;
        ctx.N = (int)merged_C592 < 0;
        ctx.Z = merged_C592 == 0;
        ctx.R0 = merged_C592;
        Memory.Write8(ctx.R2 + 5, (byte)(ctx.R0));
	resume_L0200C596:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C580, 3, true);

        // Cleanup runs on both the pass and mismatch paths. FUN_0200C5EC gets the saved fields at
        // sp, then FUN_0200C650 gets the same halfword and sp+8 that FUN_0200C614 got.
        ctx.R0 = ctx.R13;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C5EC, true);
ctx.R14 = 0x0200C59D;
Recomp.PushActiveCall(0x0200C59C);
Funcs.FUN_0200C5EC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C59C)) return;

	resume_L0200C59C:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C580, 2, true) + CPUTiming.FetchCycles(0x0200C5A0, 3, true);

        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C5B0);
	ctx.R0 = 34697696;

        ctx.R1 = ctx.R13 + 8;
        ctx.R0 = Loads.Halfword(ctx.R0 + 6);
Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C650, true);
ctx.R14 = 0x0200C5A7;
Recomp.PushActiveCall(0x0200C5A6);
Funcs.FUN_0200C650(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C5A6)) return;

	resume_L0200C5A6:;
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200C5A0, 3, true);

        // Adding zero copies R5 into R0 as the return value and sets the flags from it.
        uint addLhs_C5A6 = ctx.R5;
        uint addRhs_C5A6 = 0;
        uint addSum_C5A6 = addLhs_C5A6 + addRhs_C5A6;
        ctx.N = (int)addSum_C5A6 < 0;
        ctx.Z = addSum_C5A6 == 0;
        ctx.C = addSum_C5A6 < addLhs_C5A6;
        ctx.V = ((int)((addLhs_C5A6 ^ addSum_C5A6) & (addRhs_C5A6 ^ addSum_C5A6))) < 0;
        ctx.R0 = addSum_C5A6;
// Drops the 16 bytes of locals so the pop below finds the saved registers and return address.
ctx.R13 = ctx.R13 + 16;

	uint exitBase = ctx.R13;
	ctx.R3 = Memory.Read32(exitBase + 0);
	ctx.R4 = Memory.Read32(exitBase + 4);
	ctx.R5 = Memory.Read32(exitBase + 8);
	uint exitTarget = Memory.Read32(exitBase + 12);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(exitBase, 4, false);
	ctx.R13 = exitBase + 16;

        Scheduler.Cycles += CPUTiming.JumpCycles(exitTarget, (exitTarget & 1u) != 0);
	if((exitTarget & ~1u) != leafKey)
	{
		switch(exitTarget & ~1u)
		{
		case 0x0200C528u:
		 goto resume_L0200C528;
		case 0x0200C53Au:
		 goto resume_L0200C53A;
		case 0x0200C562u:
		 goto resume_L0200C562;
		case 0x0200C572u:
		 goto resume_L0200C572;
		case 0x0200C58Au:
		 goto resume_L0200C58A;
		case 0x0200C596u:
		 goto resume_L0200C596;
		}
		if ((exitTarget & ~1u) >= 0x0200C516u && (exitTarget & ~1u) < 0x0200C5B8u)
			throw Recomp.JumpError("FUN_0200C514", 0x0200C5AA, exitTarget);
		var jumpSource = ctx.R14;
		Recomp.IndirectJump(ctx, exitTarget);
		Recomp.TailJump(ctx, jumpSource, leafKey);
	}
ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((exitTarget & 1u) << 5), 255);
            }

            /// <summary>
            /// Expects R0 to point at two writable words. It saves bits 2–3 of the halfword at
            /// 67109380 to R0[0] as a value from 0 to 3 and bit 4 to R0[4] as 0 or 1. It then
            /// rewrites the halfword with bits 2–3 set and bit 4 clear. For example, 0x001C stores
            /// 3 and 1 and leaves 0x000C.
            /// </summary>
            public static void FUN_0200C5B8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200C5B8);
                uint leafKey = ctx.R14 & ~1u;
                // The cost of the whole routine is charged up front because its body has no
                // branches or calls.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200C5A0, 4, true) + CPUTiming.FetchCycles(0x0200C5C0, 16, true) + CPUTiming.FetchCycles(0x0200C5E0, 4, true);
                Recomp.NoteBlock(ctx, 0x0200C5B8);

	if (Scheduler.Cycles >= Scheduler.NextEvent)
		Recomp.HandleEvents(ctx, 0x0200C5B8);

	// Only R3 and R4 are saved; R14 stays live in the register for the return.
	uint pushBase = ctx.R13;
	uint dest = pushBase - 8;
	Memory.Write32(dest + 0, ctx.R3);
	Memory.Write32(dest + 4, ctx.R4);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(dest, 2, true);
	ctx.R13 = pushBase - 8;

        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C5E8);
	ctx.R1 = 67109380;

        ctx.R3 = 12;
        ctx.R2 = Loads.Halfword(ctx.R1);
        ctx.R2 = ctx.R2 & ctx.R3;
        // The masked value fits in a few low bits, so this arithmetic shift behaves like a logical
        // one.
        ctx.R2 = (uint)((int)ctx.R2 >> 2);
        Memory.Write32(ctx.R0 + 0, ctx.R2);
        ctx.R4 = Loads.Halfword(ctx.R1);
        ctx.R2 = 16;
        ctx.R2 = ctx.R2 & ctx.R4;
        ctx.R2 = (uint)((int)ctx.R2 >> 4);
        Memory.Write32(ctx.R0 + 4, ctx.R2);
        // The halfword is reloaded before each rewrite, so the bit-4 write below starts from the
        // value the first write left.
        ctx.R2 = Loads.Halfword(ctx.R1);
        ctx.R0 = 12;
        // Clears bits 2–3 and then ORs 12 from R3 back in, so that field ends as 3 whatever it
        // held.
        ctx.R2 = ctx.R2 & ~ctx.R0;
        uint addLhs_C5D4 = ctx.R2;
        uint addRhs_C5D4 = 0;
        uint addSum_C5D4 = addLhs_C5D4 + addRhs_C5D4;
        ctx.C = addSum_C5D4 < addLhs_C5D4;
        ctx.V = ((int)((addLhs_C5D4 ^ addSum_C5D4) & (addRhs_C5D4 ^ addSum_C5D4))) < 0;
        ctx.R0 = addSum_C5D4;
        ctx.R0 = ctx.R0 | ctx.R3;
        Memory.Write16(ctx.R1, (ushort)(ctx.R0));
        ctx.R2 = Loads.Halfword(ctx.R1);
        ctx.R0 = 16;
        uint masked_C5E0 = ctx.R2 & ~ctx.R0;
        ctx.N = (int)masked_C5E0 < 0;
        ctx.Z = masked_C5E0 == 0;
        ctx.R2 = masked_C5E0;
        Memory.Write16(ctx.R1, (ushort)(ctx.R2));

	uint popBase = ctx.R13;
	ctx.R3 = Memory.Read32(popBase + 0);
	ctx.R4 = Memory.Read32(popBase + 4);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
	ctx.R13 = popBase + 8;

        // The return target is the live link register, never read from the stack.
        uint target = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
	if((target & ~1u) != leafKey)
	{
		if ((target & ~1u) >= 0x0200C5BAu && (target & ~1u) < 0x0200C5ECu)
			throw Recomp.JumpError("FUN_0200C5B8", 0x0200C5E6, target);
		var jumpSource = ctx.R14;
		Recomp.IndirectJump(ctx, target);
		Recomp.TailJump(ctx, jumpSource, leafKey);
	}
ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}

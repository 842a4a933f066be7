/*
 * Recompiled Thumb routine that appends a record (R0 on entry) to a singly linked list headed at
 * offset 8 of the object whose pointer the record holds at its own offset 8, and leaves 1 or 0 in
 * R0. It saves R4–R7 and the return address, reserves 12 bytes of locals, and keeps the record in
 * R5, that object in R4 and the third argument in R7 for the whole routine. Control runs through
 * labels named after guest addresses. Each call is bracketed by PushActiveCall/PopActiveCall so
 * that an unwind can later re-enter at the label after that call through the pending-resume
 * dispatch at the top. Cycles are charged to Scheduler.Cycles block by block, and events are
 * serviced once the count reaches Scheduler.NextEvent.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using LibRecomp.ARM9;
using static RecompiledFuncs.ARM9.Funcs.Original;
using NTRModern.ARM9;

#pragma warning disable 0168


namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // [Address: 0x02006618]
        public static void FUN_02006618(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02006618);
            // Caller's return address without the Thumb bit; both exits compare the popped return
            // address against it to tell a plain return from a saved address that was changed on
            // the stack.
            uint t1tbl = ctx.R14 &~ 1u;
            // When resuming after an unwind, control jumps straight to the label after whichever
            // call was active, skipping the prologue and the stack setup; the list covers every
            // call return point and branch target in the routine.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02006630)) goto L_02006630;
                if (Recomp.TakePendingResume(0x02006638)) goto L_02006638;
                if (Recomp.TakePendingResume(0x02006646)) goto L_02006646;
                if (Recomp.TakePendingResume(0x0200666e)) goto L_0200666e;
                if (Recomp.TakePendingResume(0x02006672)) goto L_02006672;
                if (Recomp.TakePendingResume(0x02006684)) goto L_02006684;
                if (Recomp.TakePendingResume(0x02006686)) goto L_02006686;
                if (Recomp.TakePendingResume(0x02006690)) goto L_02006690;
                if (Recomp.TakePendingResume(0x02006698)) goto L_02006698;
                if (Recomp.TakePendingResume(0x0200669a)) goto L_0200669a;
                if (Recomp.TakePendingResume(0x020066b0)) goto L_020066b0;
                if (Recomp.TakePendingResume(0x020066b6)) goto L_020066b6;
                if (Recomp.TakePendingResume(0x020066c4)) goto L_020066c4;
                if (Recomp.TakePendingResume(0x020066ce)) goto L_020066ce;
                if (Recomp.TakePendingResume(0x020066da)) goto L_020066da;
                if (Recomp.TakePendingResume(0x020066e2)) goto L_020066e2;
                if (Recomp.TakePendingResume(0x020066e4)) goto L_020066e4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006600, 4, true) + CPUTiming.FetchCycles(0x02006620, 7, true);
            Recomp.NoteBlock(ctx, 0x02006618);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02006618);
            uint sp = ctx.R13;
            // The 20-byte save area holds R4, R5, R6, R7 and R14 in ascending order from ra, which
            // is the layout the exit paths read back from offsets 0 to 16.
            uint ra = sp - 0x14;

            Memory.Write32(ra + 0, ctx.R4);
            Memory.Write32(ra + 4, ctx.R5);
            Memory.Write32(ra + 8, ctx.R6);
            Memory.Write32(ra + 12, ctx.R7);
            Memory.Write32(ra + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ra, 5, true);
            ctx.R13 = sp - 0x14;
            // Reserves 12 bytes of locals: [sp+0] is the second argument, [sp+4] the head-of-list
            // flag, [sp+8] the value returned by FUN_02004984. Both exits add 0xc before popping,
            // so the saved registers are found again.
            ctx.R13 = (uint)((int)ctx.R13 - 12);
            ctx.R5 = ctx.R0;
            // Only bit 0 of the record's word at +12 matters here; R1 ends as that bit, staying 1
            // when it is set or being copied from R6, which is still 0, when it is clear.
            ctx.R0 = Word(ctx.R5 + 12);
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = 1;
            ctx.R7 = ctx.R2;
            ctx.R6 = 0;
            ctx.R4 = Word(ctx.R5 + 8);
            {
                uint tmp = (uint)(ctx.R0 & ctx.R1);
                ctx.Z = tmp == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006630, true);
                goto L_02006630;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006620, 1, true);
            ctx.R1 = ctx.R6;
        L_02006630:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006620, 2, true);
            {
                uint t1 = ctx.R1;
                uint t2 = 0;
                uint t3 = (uint)(t1 - t2);

                ctx.N = (int)t3 < 0;
                ctx.Z = t3 == 0;
                ctx.C = t1 >= t2;
                ctx.V = (int)((t1 ^ t2) & (t1 ^ t3)) < 0;
            }
            // With bit 0 clear, FUN_02004C7C is skipped; otherwise it runs with R0 still holding
            // the word at +12 and R1 = 1.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006638, true);
                goto L_02006638;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006620, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004c7c, true);
            // R14 gets the guest return address with bit 0 set to mark Thumb state, while
            // PushActiveCall records the same address without that bit, matching the resume label
            // after the call.
            ctx.R14 = 0x02006639;
            Recomp.PushActiveCall(0x02006638);
            Funcs.FUN_02004C7C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and it is not meant to resume at this point, the rest of
            // the routine is abandoned at once.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006638)) return;
        L_02006638:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006620, 2, true);
            {
                uint t1 = ctx.R4;
                uint t2 = 0;
                uint t3 = (uint)(t1 - t2);

                ctx.Z = t3 == 0;
                ctx.C = t1 >= t2;
                ctx.V = (int)((t1 ^ t2) & (t1 ^ t3)) < 0;
            }
            // A nonzero pointer at record+8 leads to the linking path; a zero one stores 6 at
            // record+20 and returns 0 without touching any list.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006646, true);
                goto L_02006646;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006640, 3, true) + 1 + CPUTiming.FetchCycles(0x02006620, 2, true);
            ctx.R0 = 6;
            Memory.Write32(ctx.R5 + 20, ctx.R0);
            // Drops the 12 bytes of locals so that R13 points at the saved R4 again before the
            // pop.
            ctx.R13 = ctx.R13 + 0xc;
            {
                uint t0 = 0;
                ctx.N = (int)t0 < 0;
                ctx.Z = t0 == 0;

                ctx.R0 = t0;
            }
            {
                uint t3 = ctx.R13;
                uint t4 = t3;

                ctx.R4 = Memory.Read32(t4);
                ctx.R5 = Memory.Read32(t4 + 4);
                ctx.R6 = Memory.Read32(t4 + 8);
                ctx.R7 = Memory.Read32(t4 + 12);
                {
                    uint t8 = Memory.Read32(t4 + 16);

                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t4, 5, false);
                    ctx.R13 = t3 + 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t8, (t8 & 1) != 0);
                    // A popped address equal to the one the caller supplied is a plain return. Any
                    // other address is treated as a jump: known labels continue inside this
                    // routine, other addresses inside it throw, and anything else goes through
                    // IndirectJump and then TailJump with the caller's R14.
                    if ((t8 & ~1u) != t1tbl) {
                        switch (t8 & ~1u) {
                            case 0x02006630: goto L_02006630;
                            case 0x02006638: goto L_02006638;
                            case 0x02006646: goto L_02006646;
                            case 0x0200666e: goto L_0200666e;
                            case 0x02006686: goto L_02006686;
                            case 0x02006690: goto L_02006690;
                            case 0x02006698: goto L_02006698;
                            case 0x0200669a: goto L_0200669a;
                            case 0x020066b0: goto L_020066b0;
                            case 0x020066da: goto L_020066da;
                            case 0x020066e2: goto L_020066e2;
                            case 0x020066e4: goto L_020066e4;
                            default: {
                                // The unsigned subtraction covers 0x0200661a up to 0x020066ef
                                // (0x0200661a + 214 = 0x020066f0); an address below the start
                                // wraps to a huge value and falls through to the indirect jump.
                                if ((t8 & ~1u) - 0x0200661a < 214) throw Recomp.JumpError("FUN_02006618", 0x02006644, t8);
                                uint tmp = ctx.R14;
                                Recomp.IndirectJump(ctx, t8);
                                Recomp.TailJump(ctx, tmp, t1tbl);
                                break;
                            }
                        }
                    }
                    // The Thumb bit in CPSR follows bit 0 of the return address, matching the
                    // processor's interworking return.
                    ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((t8 & 1) << 5), 0xFF);
                    return;
                }
            }
        L_02006646:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006640, 13, true) + CPUTiming.FetchCycles(0x02006660, 4, true);
            // State 2 is stored at record+20 before the record is linked; later code reads this
            // field back to choose the result.
            ctx.R0 = 2;
            Memory.Write32(ctx.R5 + 20, ctx.R0);
            ctx.R2 = Word(ctx.R5 + 12);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020066ec);
            // The new word at +12 keeps every bit except 8–15, puts the second argument (reloaded
            // from [sp+0], since R1 was reused) shifted left by 8 into that byte, and sets bit 0.
            // Example: old 0x1200, argument 3 gives 0x0000 | 0x300 | 1 = 0x301. An argument above
            // 0xFF also reaches bits 16 and up.
            ctx.R0 = 0xffff00ff;
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R2 = Word(ctx.R13);
            ctx.R1 = ctx.R1 + 12;
            ctx.R2 = ctx.R2 << 8;
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 | ctx.R2;
            ctx.R2 = 0;
            Memory.Write32(ctx.R5 + 12, ctx.R0);
            // Clearing record+0, its next link, makes the record the end of the list once it is
            // appended below.
            Memory.Write32(ctx.R5 + 0, ctx.R2);
            {
                uint t1 = ctx.R7;
                uint t2 = 0;
                uint t3 = (uint)(t1 - t2);

                ctx.N = (int)t3 < 0;
                ctx.Z = t3 == 0;
                ctx.C = t1 >= t2;
                ctx.V = (int)((t1 ^ t2) & (t1 ^ t3)) < 0;
            }
            // A zero third argument leaves bit 2 clear; a nonzero one ORs in 4 and rewrites the
            // word through R1 = record+12, e.g. 0x301 becomes 0x305.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200666e, true);
                goto L_0200666e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006660, 3, true);
            ctx.R2 = 4;
            {
                uint t1 = ctx.R0;
                uint tmp = (uint)(t1 | ctx.R2);

                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;

                ctx.R0 = tmp;
            }
            Memory.Write32(ctx.R1, ctx.R0);
        L_0200666e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006660, 2, true);
            // Timed as a jump to a non-Thumb target, unlike the other calls here, using the same
            // flag that the return path derives from bit 0 of the address.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x02006673;
            Recomp.PushActiveCall(0x02006672);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006672)) return;
        L_02006672:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006660, 5, true);
            // The R0 result is kept at [sp+8] and passed back to FUN_02004998 at 020066b0, so
            // these two calls bracket the list update on both branches.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // If bit 7 of the word at object+20 is set, FUN_0200618C(record, 3) is called instead
            // of the tail append; both branches rejoin at 0200669a.
            ctx.R1 = Word(ctx.R4 + 20);
            ctx.R0 = 0x80;
            {
                uint tmp = (uint)(ctx.R0 & ctx.R1);
                ctx.Z = tmp == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006686, true);
                goto L_02006686;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006660, 2, true) + CPUTiming.FetchCycles(0x02006680, 2, true);
            {
                uint t0 = ctx.R5;
                uint t1 = 0;
                uint t2 = (uint)(t0 + t1);

                ctx.C = t2 < t0;
                ctx.V = (int)((t0 ^ t2) & (t1 ^ t2)) < 0;

                ctx.R0 = t2;
            }
            {
                uint t0 = 3;

                ctx.N = (int)t0 < 0;
                ctx.Z = t0 == 0;

                ctx.R1 = t0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200618c, true);
            ctx.R14 = 0x02006685;
            Recomp.PushActiveCall(0x02006684);
            Funcs.FUN_0200618C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006684)) return;
        L_02006684:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006680, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200669a, true);
            goto L_0200669a;
        L_02006686:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006680, 5, true);
            // R0 tracks the address of the link slot to overwrite, starting at the head slot
            // object+8. An empty list jumps straight to the store, so the record becomes the head.
            ctx.R1 = Word(ctx.R4 + 8);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 8;
            {
                uint tmp = ctx.R1;
                ctx.Z = tmp == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006698, true);
                goto L_02006698;
            }
        L_02006690:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006680, 4, true);
            // Events are checked on each pass, so a long list still lets the scheduler run.
            Recomp.NoteBlock(ctx, 0x02006690);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02006690);
            // Each pass moves R0 to the current node and R1 to its next link, stopping on the last
            // node. Example: head A, A→B, B→0 gives R0=A, R1=B, then R0=B, R1=0, and the record is
            // written into B+0.
            ctx.R0 = ctx.R1;
            ctx.R1 = Word(ctx.R1);
            {
                uint tmp = ctx.R1;
                ctx.Z = tmp == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006690, true);
                goto L_02006690;
            }
        L_02006698:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006680, 1, true);
            Memory.Write32(ctx.R0, ctx.R5);
        L_0200669a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006680, 3, true) + CPUTiming.FetchCycles(0x020066a0, 2, true);
            // The flag at [sp+4] becomes 1 only when the record is now the list head and bit 4
            // (0x10) of object+20 is clear; on the bit 7 branch the same test runs on whatever
            // head FUN_0200618C left.
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Word(ctx.R4 + 8);
            {
                uint t1 = ctx.R0;
                uint t2 = ctx.R5;
                uint t3 = (uint)(t1 - t2);

                ctx.N = (int)t3 < 0;
                ctx.Z = t3 == 0;
                ctx.C = t1 >= t2;
                ctx.V = (int)((t1 ^ t2) & (t1 ^ t3)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020066b0, true);
                goto L_020066b0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020066a0, 4, true);
            ctx.R1 = Word(ctx.R4 + 20);
            ctx.R0 = 0x10;
            {
                uint tmp = (uint)(ctx.R0 & ctx.R1);
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020066b0, true);
                goto L_020066b0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020066a0, 2, true);
            {
                uint t0 = 1;
                ctx.N = (int)t0 < 0;
                ctx.Z = t0 == 0;

                ctx.R0 = t0;
            }
            Memory.Write32(ctx.R13 + 4, ctx.R0);
        L_020066b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020066a0, 3, true);
            ctx.R0 = Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x020066b7;
            Recomp.PushActiveCall(0x020066b6);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020066b6)) return;
        L_020066b6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020066a0, 3, true);
            // A record state of 3 after the calls returns 0 at once (R6 is still 0), skipping
            // FUN_02006450.
            ctx.R0 = Word(ctx.R5 + 20);
            {
                uint t0 = ctx.R0 - 3;
                ctx.Z = t0 == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020066e4, true);
                goto L_020066e4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020066a0, 2, true) + CPUTiming.FetchCycles(0x020066c0, 2, true);
            // FUN_02006450 is called with the object in R0 and the head flag in R1.
            ctx.R1 = Word(ctx.R13 + 4);
            {
                uint t0 = ctx.R4;
                uint t1 = 0;
                uint t3 = (uint)(t0 + t1);
                ctx.N = (int)t3 < 0;
                ctx.Z = t3 == 0;
                ctx.C = t3 < t0;
                ctx.V = (int)((t0 ^ t3) & (t1 ^ t3)) < 0;

                ctx.R0 = t3;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006450, true);
            ctx.R14 = 0x020066c5;
            Recomp.PushActiveCall(0x020066c4);
            Funcs.FUN_02006450(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020066c4)) return;
        L_020066c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020066c0, 2, true);
            {
                uint tmp = ctx.R7;
                ctx.Z = tmp == 0;
            }
            // A zero third argument goes to 020066da; otherwise FUN_020065B8(record) runs and the
            // result comes from record+20.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020066da, true);
                goto L_020066da;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020066c0, 3, true);
            {
                uint t0 = ctx.R5;
                uint t1 = 0;
                uint t3 = (uint)(t0 + t1);
                ctx.N = (int)t3 < 0;
                ctx.Z = t3 == 0;
                ctx.C = t3 < t0;
                ctx.V = (int)((t0 ^ t3) & (t1 ^ t3)) < 0;

                ctx.R0 = t3;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020065b8, true);
            ctx.R14 = 0x020066cf;
            Recomp.PushActiveCall(0x020066ce);
            Funcs.FUN_020065B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020066ce)) return;
        L_020066ce:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020066c0, 4, true);
            ctx.R0 = Word(ctx.R5 + 20);
            // R6 is set to 1 before the test, so a state of 0 at record+20 returns 1 and any other
            // value returns 0.
            ctx.R6 = 1;
            {
                uint tmp = ctx.R0;
                ctx.Z = tmp == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020066e4, true);
                goto L_020066e4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020066c0, 2, true);
            ctx.R6 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020066e4, true);
            goto L_020066e4;
        L_020066da:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020066c0, 2, true);
            {
                // R0 here is still the return value of FUN_02006450; if it is nonzero,
                // FUN_02006564 runs with that same R0, and either way the routine returns 1.
                uint t1 = ctx.R0;
                uint t2 = 0;
                uint t3 = (uint)(t1 - t2);

                ctx.N = (int)t3 < 0;
                ctx.Z = t3 == 0;
                ctx.C = t1 >= t2;
                ctx.V = (int)((t1 ^ t2) & (t1 ^ t3)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020066e2, true);
                goto L_020066e2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020066c0, 1, true) + CPUTiming.FetchCycles(0x020066e0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006564, true);
            ctx.R14 = 0x020066e3;
            Recomp.PushActiveCall(0x020066e2);
            Funcs.FUN_02006564(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020066e2)) return;
        L_020066e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020066e0, 1, true);
            ctx.R6 = 1;
        L_020066e4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020066e0, 3, true);
            {
                // The result is copied from R6, and adding zero also sets N and Z from it as the
                // guest instruction does.
                uint t0 = ctx.R6;
                uint t1 = 0;
                uint t3 = (uint)(t0 + t1);
                ctx.N = (int)t3 < 0;
                ctx.Z = t3 == 0;
                ctx.C = t3 < t0;
                ctx.V = (int)((t0 ^ t3) & (t1 ^ t3)) < 0;

                ctx.R0 = t3;
            }
            ctx.R13 = ctx.R13 + 0xc;
            {
                uint t3 = ctx.R13;
                uint t4 = t3;

                ctx.R4 = Memory.Read32(t4);
                ctx.R5 = Memory.Read32(t4 + 4);
                ctx.R6 = Memory.Read32(t4 + 8);
                ctx.R7 = Memory.Read32(t4 + 12);
                {
                    uint t8 = Memory.Read32(t4 + 16);

                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t4, 5, false);
                    ctx.R13 = t3 + 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t8, (t8 & 1) != 0);
                    if ((t8 & ~1u) != t1tbl) {
                        switch (t8 & ~1u) {
                            case 0x02006630: goto L_02006630;
                            case 0x02006638: goto L_02006638;
                            case 0x02006646: goto L_02006646;
                            case 0x0200666e: goto L_0200666e;
                            case 0x02006686: goto L_02006686;
                            case 0x02006690: goto L_02006690;
                            case 0x02006698: goto L_02006698;
                            case 0x0200669a: goto L_0200669a;
                            case 0x020066b0: goto L_020066b0;
                            case 0x020066da: goto L_020066da;
                            case 0x020066e2: goto L_020066e2;
                            case 0x020066e4: goto L_020066e4;
                            default: {
                                // Same range check as the earlier exit, reporting this pop's
                                // address in the error.
                                if ((t8 & ~1u) - 0x0200661a < 214) throw Recomp.JumpError("FUN_02006618", 0x020066e8, t8);
                                uint tmp = ctx.R14;
                                Recomp.IndirectJump(ctx, t8);
                                Recomp.TailJump(ctx, tmp, t1tbl);
                                break;
                            }
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((t8 & 1) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}

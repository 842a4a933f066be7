/*
 * Two Thumb-mode routines run against a shared RecompContext, a global structure of words at
 * 35250668 and the Scheduler cycle counter. FUN_0206A5B8 copies the words at offsets 16 and 28 of
 * that structure into offsets 40 and 44, zeroes both, calls FUN_0206A4F0, and returns the new
 * offset-16 word in R0. FUN_0206A4F0 fills offsets 16 and 28 through FUN_0202A134 when they are
 * zero, prepares one buffer from FUN_02026998 and another from FUN_02026C94, and hands each with
 * its stored word to FUN_02029B08. Every call is wrapped in PushActiveCall/PopActiveCall and
 * followed by an unwinding check, and each call site has a resume label so a pending resume can
 * re-enter mid-body.
 */
using System;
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
            /// Takes no register arguments, since R0-R2 are overwritten before first use. It pushes
            /// R3-R7 and LR, then reserves 24 more bytes of locals that FUN_02058088 fills twice,
            /// at SP+0 and at SP+12.
            /// </summary>
            public static void FUN_0206A4F0(RecompContext ctx)
            {
                Recomp.NoteEntry(33989872);
                // Return address with the Thumb bit cleared; the epilogue compares the popped
                // target against it to tell a plain return from a jump elsewhere.
                var callerReturn = ctx.R14 & ~1u;

                // Resumable re-entry point (pending-resume pre-check).
                if (Recomp.HasPendingResume)
                {
                    // A match on one saved address skips the prologue and jumps straight past that
                    // call or to a loop head, so the stack frame must already be in place when
                    // resuming.
                    if (Recomp.TakePendingResume(33989884)) goto resume_33989884;
                    if (Recomp.TakePendingResume(33989904)) goto resume_33989904;
                    if (Recomp.TakePendingResume(33989908)) goto block_0204ECF4;
                    if (Recomp.TakePendingResume(33989918)) goto resume_33989918;
                    if (Recomp.TakePendingResume(33989932)) goto resume_33989932;
                    if (Recomp.TakePendingResume(33989938)) goto resume_33989938;
                    if (Recomp.TakePendingResume(33989952)) goto resume_33989952;
                    if (Recomp.TakePendingResume(33989960)) goto resume_33989960;
                    if (Recomp.TakePendingResume(33989980)) goto resume_33989980;
                    if (Recomp.TakePendingResume(33989982)) goto block_0204ED50;
                    if (Recomp.TakePendingResume(33989990)) goto resume_33989990;
                    if (Recomp.TakePendingResume(33990000)) goto block_0204ED74;
                    if (Recomp.TakePendingResume(33990004)) goto block_0204ED78;
                    if (Recomp.TakePendingResume(33990042)) goto resume_33990042;
                    if (Recomp.TakePendingResume(33990056)) goto resume_33990056;
                }

                // Cycles for fetching the first instructions are charged up front; events run once
                // Cycles reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(33989856, 6, true);

                // The same NoteBlock and event-check pair appears at both loop heads below, so
                // events can run while the copy loop is in progress.
                Recomp.NoteBlock(ctx, 33989872);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33989872);
                {
                    // block_0206A4F0 @ 0x0206A4F0
                    ctx.R13 = ctx.R13 - 24;
                    // Pushes R3-R7 and LR into a 24-byte frame; the epilogue reads the same six
                    // slots in the same order.
                    Memory.Write32(ctx.R13 + 0, ctx.R3);
                    Memory.Write32(ctx.R13 + 4, ctx.R4);
                    Memory.Write32(ctx.R13 + 8, ctx.R5);
                    Memory.Write32(ctx.R13 + 12, ctx.R6);
                    Memory.Write32(ctx.R13 + 16, ctx.R7);
                    Memory.Write32(ctx.R13 + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
                    // Second 24-byte reservation for locals; SP+8 and SP+20 are read back after
                    // FUN_02058088 has run on SP+0 and SP+12.
                    ctx.R13 = ctx.R13 - 24;
                    ctx.R0 = 111;
                    // MVN of 111 gives 0xFFFFFF90, which is -112 as a signed value, passed in R0
                    // to FUN_02026998; 112 is also R2 of the FUN_0200E468 call below.
                    ctx.R0 = (uint)(~ctx.R0); ctx.N = (int)(ctx.R0) < 0; ctx.Z = ctx.R0 == 0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
                    // Bit 0 set marks a Thumb return: 33989884 | 1 = 33989885. Every call site
                    // below follows the same pattern.
                    ctx.R14 = 33989885;
                    Recomp.PushActiveCall(33989884);
                    Funcs.FUN_02026998(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind is in progress and TryResumeAt declines this address, the
                    // function exits at once without popping its frame.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989884))
                    {
                        return;
                    }
                }
            resume_33989884:
                Scheduler.Cycles += CPUTiming.FetchCycles(33989856, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33989888, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33990060);
                ctx.R6 = 35250668;
                // R5 keeps the FUN_02026998 result for FUN_0200E468 and the first FUN_02029B08
                // call.
                ctx.R5 = ctx.R0;
                // Word at offset 16 of the global structure; zero means it has not been set yet.
                ctx.R4 = Loads.Word(ctx.R6 + 16);
                ctx.Z = ctx.R4 - 0 == 0; ctx.C = ctx.R4 >= 0; ctx.V = (int)((ctx.R4 ^ 0) & (ctx.R4 ^ (ctx.R4 - 0))) < 0;
                // Nonzero: the stored value is reused and the FUN_0202A134 call is skipped.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33989908, true);
                    goto block_0204ECF4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33989888, 5, true);
                ctx.R0 = 112;
                ctx.R1 = 1;
                ctx.R2 = 3;
                ctx.N = (int)(ctx.R2) < 0; ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33726772, true);
                ctx.R14 = 33989905;
                Recomp.PushActiveCall(33989904);
                // Called with R0=112, R1=1, R2=3; its R0 result becomes R4 and is written back to
                // offset 16, so a later run of this function takes the branch above.
                Funcs.FUN_0202A134(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989904))
                {
                    return;
                }
            resume_33989904:
                Scheduler.Cycles += CPUTiming.FetchCycles(33989888, 2, true);
                ctx.R4 = ctx.R0;
                Memory.Write32(ctx.R6 + 16, ctx.R4);
            block_0204ECF4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33989888, 5, true);
                // R6 holds the base of the local area for both FUN_02058088 and FUN_02026730.
                ctx.R6 = ctx.R13;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33990064);
                ctx.R1 = 34605307;
                ctx.R0 = ctx.R6 + 0;
                ctx.N = (int)(ctx.R0) < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < ctx.R6; ctx.V = (int)((ctx.R6 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33915016, true);
                ctx.R14 = 33989919;
                Recomp.PushActiveCall(33989918);
                // Called with R0 = SP and R1 = 34605307.
                Funcs.FUN_02058088(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989918))
                {
                    return;
                }
            resume_33989918:
                Scheduler.Cycles += CPUTiming.FetchCycles(33989888, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33989920, 6, true);
                // Reads the word left at SP+8, follows it to offset 12 and adds 32 to form R1 for
                // FUN_0200E468.
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R0 = ctx.R5;
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                ctx.R2 = 112;
                ctx.C = ctx.R1 + 32 < ctx.R1; ctx.V = (int)((ctx.R1 ^ (ctx.R1 + 32)) & (32 ^ (ctx.R1 + 32))) < 0;
                ctx.R1 = ctx.R1 + 32;
                ctx.N = (int)(ctx.R1) < 0; ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33612904, true);
                ctx.R14 = 33989933;
                Recomp.PushActiveCall(33989932);
                // Arguments: R0 = FUN_02026998 result, R1 = that loaded pointer + 32, R2 = 112.
                Funcs.FUN_0200E468(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989932))
                {
                    return;
                }
            resume_33989932:
                Scheduler.Cycles += CPUTiming.FetchCycles(33989920, 3, true);
                ctx.R0 = ctx.R6 + 0;
                ctx.N = (int)(ctx.R0) < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < ctx.R6; ctx.V = (int)((ctx.R6 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33711920, true);
                ctx.R14 = 33989939;
                Recomp.PushActiveCall(33989938);
                // Gets the same SP-based area that was passed to FUN_02058088, pairing the two
                // calls.
                Funcs.FUN_02026730(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989938))
                {
                    return;
                }
            resume_33989938:
                Scheduler.Cycles += CPUTiming.FetchCycles(33989920, 7, true);
                // FUN_02029B08 receives R0 = offset-16 word, R1 = FUN_02026998 result, R2 = 1, R3
                // = 0. R6 is set to 1 here and later becomes R1 of the second FUN_0202A134 call.
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R5 + 0;
                ctx.C = ctx.R1 < ctx.R5; ctx.V = (int)((ctx.R5 ^ ctx.R1) & (0 ^ ctx.R1)) < 0;
                ctx.R2 = 1;
                ctx.R3 = 0;
                ctx.R6 = 1;
                ctx.N = (int)(ctx.R6) < 0; ctx.Z = ctx.R6 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33725192, true);
                ctx.R14 = 33989953;
                Recomp.PushActiveCall(33989952);
                Funcs.FUN_02029B08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989952))
                {
                    return;
                }
            resume_33989952:
                Scheduler.Cycles += CPUTiming.FetchCycles(33989952, 4, true);
                // 1 - 81 = -80 (0xFFFFFFB0), passed to FUN_02026C94; 80 is also the byte span the
                // copy loop writes into the result.
                ctx.R0 = 1;
                ctx.C = ctx.R0 >= 81; ctx.V = (int)((ctx.R0 ^ 81) & (ctx.R0 ^ (ctx.R0 - 81))) < 0;
                ctx.R0 = ctx.R0 - 81;
                ctx.N = (int)(ctx.R0) < 0; ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33713300, true);
                ctx.R14 = 33989961;
                Recomp.PushActiveCall(33989960);
                Funcs.FUN_02026C94(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989960))
                {
                    return;
                }
            resume_33989960:
                Scheduler.Cycles += CPUTiming.FetchCycles(33989952, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33990060);
                ctx.R5 = 35250668;
                // R4 keeps the FUN_02026C94 result: it is the copy destination and R1 of the final
                // FUN_02029B08 call.
                ctx.R4 = ctx.R0;
                // Offset 28 plays the same role as offset 16: zero means not yet set.
                ctx.R0 = Loads.Word(ctx.R5 + 28);
                ctx.N = (int)(ctx.R0 - 0) < 0; ctx.Z = ctx.R0 - 0 == 0; ctx.C = ctx.R0 >= 0; ctx.V = (int)((ctx.R0 ^ 0) & (ctx.R0 ^ (ctx.R0 - 0))) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33989982, true);
                    goto block_0204ED50;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33989952, 5, true);
                ctx.R0 = 80;
                ctx.R1 = ctx.R6 + 0;
                ctx.C = ctx.R1 < ctx.R6; ctx.V = (int)((ctx.R6 ^ ctx.R1) & (0 ^ ctx.R1)) < 0;
                ctx.R2 = 3;
                ctx.N = (int)(ctx.R2) < 0; ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33726772, true);
                ctx.R14 = 33989981;
                Recomp.PushActiveCall(33989980);
                // Called with R0=80, R1=1, R2=3; the result is stored at offset 28.
                Funcs.FUN_0202A134(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989980))
                {
                    return;
                }
            resume_33989980:
                Scheduler.Cycles += CPUTiming.FetchCycles(33989952, 1, true);
                Memory.Write32(ctx.R5 + 28, ctx.R0);
            block_0204ED50:
                Scheduler.Cycles += CPUTiming.FetchCycles(33989952, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33989984, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33990068);
                ctx.R1 = 34605318;
                // Second use of the local area, starting 12 bytes in, with R1 = 34605318.
                ctx.R0 = ctx.R13 + 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(33915016, true);
                ctx.R14 = 33989991;
                Recomp.PushActiveCall(33989990);
                Funcs.FUN_02058088(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33989990))
                {
                    return;
                }
            resume_33989990:
                Scheduler.Cycles += CPUTiming.FetchCycles(33989984, 5, true);
                // Source pointer: the word left at SP+20, then the word at offset 12 of what it
                // points to.
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                ctx.R2 = 0;
                ctx.R0 = Loads.Word(ctx.R0 + 12);
                ctx.R1 = ctx.R4;
                // R7 stays zero and reloads the inner counter on each outer pass; R2 is the outer
                // counter.
                ctx.R7 = ctx.R2;
                // Outer loop head, run twice: the source skips 2 bytes before each group of five
                // entries.
                block_0204ED74:
                Scheduler.Cycles += CPUTiming.FetchCycles(33989984, 2, true);
                Recomp.NoteBlock(ctx, 33990000);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33990000);
                ctx.R0 = ctx.R0 + 2;
                ctx.R3 = ctx.R7;
                // Inner loop, run five times: halfwords at R0, R0+2 and R0+4 go to R1+2, R1+4 and
                // R1+6, then the source advances 6 and the destination 8, so each destination
                // entry's first halfword is left unwritten. Trace: the first outer pass reads
                // src+2 to src+31 and ends at src+32; the second starts at src+34 and ends at
                // src+64, and the destination ends at R4+80.
                block_0204ED78:
                Scheduler.Cycles += CPUTiming.FetchCycles(33989984, 6, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33990016, 7, true);
                Recomp.NoteBlock(ctx, 33990004);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33990004);
                ctx.R5 = Loads.Halfword(ctx.R0 + 0);
                ctx.R6 = ctx.R1 + 6;
                ctx.R3 = ctx.R3 + 1;
                Memory.Write16(ctx.R1 + 2, (ushort)(ctx.R5));
                ctx.R5 = Loads.Halfword(ctx.R0 + 2);
                Memory.Write16(ctx.R1 + 4, (ushort)(ctx.R5));
                ctx.R5 = ctx.R0 + 4;
                ctx.R5 = Loads.Halfword(ctx.R5 + 0);
                ctx.R0 = ctx.R0 + 6;
                ctx.R1 = ctx.R1 + 8;
                Memory.Write16(ctx.R6 + 0, (ushort)(ctx.R5));
                // N != V after R3 - 5 is a signed less-than, so the loop repeats while R3 < 5.
                ctx.N = (int)(ctx.R3 - 5) < 0; ctx.V = (int)((ctx.R3 ^ 5) & (ctx.R3 ^ (ctx.R3 - 5))) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33990004, true);
                    goto block_0204ED78;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33990016, 3, true);
                ctx.R2 = ctx.R2 + 1;
                // Same signed test against 2: the outer loop runs for R2 = 0 and 1, ten entries in
                // total.
                ctx.N = (int)(ctx.R2 - 2) < 0; ctx.Z = ctx.R2 - 2 == 0; ctx.C = ctx.R2 >= 2; ctx.V = (int)((ctx.R2 ^ 2) & (ctx.R2 ^ (ctx.R2 - 2))) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33990000, true);
                    goto block_0204ED74;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33990016, 3, true);
                ctx.R0 = ctx.R13 + 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(33711920, true);
                ctx.R14 = 33990043;
                Recomp.PushActiveCall(33990042);
                // Pairs with the FUN_02058088 call on SP+12.
                Funcs.FUN_02026730(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33990042))
                {
                    return;
                }
            resume_33990042:
                Scheduler.Cycles += CPUTiming.FetchCycles(33990016, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33990048, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33990060);
                // Mirrors the first FUN_02029B08 call: R0 = offset-28 word, R1 = the filled
                // FUN_02026C94 buffer, R2 = 1, R3 = 0.
                ctx.R0 = 35250668;
                ctx.R1 = ctx.R4 + 0;
                ctx.C = ctx.R1 < ctx.R4; ctx.V = (int)((ctx.R4 ^ ctx.R1) & (0 ^ ctx.R1)) < 0;
                ctx.R0 = Loads.Word(ctx.R0 + 28);
                ctx.R2 = 1;
                ctx.R3 = 0;
                ctx.N = (int)(ctx.R3) < 0; ctx.Z = ctx.R3 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33725192, true);
                ctx.R14 = 33990057;
                Recomp.PushActiveCall(33990056);
                Funcs.FUN_02029B08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33990056))
                {
                    return;
                }
            resume_33990056:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33990048, 2, true);
                // Drops the local area; the pop below restores R3-R7 and reads the saved LR as the
                // jump target.
                ctx.R13 = ctx.R13 + 24;
                uint __target;
                {
                    var __sp = ctx.R13;
                    ctx.R3 = Memory.Read32(__sp + 0);
                    ctx.R4 = Memory.Read32(__sp + 4);
                    ctx.R5 = Memory.Read32(__sp + 8);
                    ctx.R6 = Memory.Read32(__sp + 12);
                    ctx.R7 = Memory.Read32(__sp + 16);
                    __target = Memory.Read32(__sp + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 6, false);
                    ctx.R13 = __sp + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                    // If the target is not the entry return address, the four listed blocks are
                    // reached through the switch, any other address inside the body throws, and
                    // outside addresses go through IndirectJump and then TailJump.
                    if ((__target & ~1u) != callerReturn)
                    {
                        switch (__target & ~1u)
                        {
                            case 33989908: goto block_0204ECF4;
                            case 33989982: goto block_0204ED50;
                            case 33990000: goto block_0204ED74;
                            case 33990004: goto block_0204ED78;
                        }
                        // Unsigned subtraction makes this a range test covering 33989874 through
                        // 33990071; an address below 33989874 wraps to a large value and is not
                        // thrown on.
                        if (((__target & ~1u) - 33989874u) < 198u) throw Recomp.JumpError(nameof(FUN_0206A4F0), 33990058, __target);
                        var __returnAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, __target);
                        Recomp.TailJump(ctx, __returnAddress, callerReturn);
                    }
                }
                // Bit 5 of CPSR follows bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__target & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Copies the words at offsets 16 and 28 into offsets 40 and 44, zeroes the originals
            /// so that FUN_0206A4F0 takes its FUN_0202A134 path for both, then returns the new
            /// offset-16 word in R0.
            /// </summary>
            public static void FUN_0206A5B8(RecompContext ctx)
            {
                Recomp.NoteEntry(33990072);
                var callerReturn = ctx.R14 & ~1u;

                // Resumable re-entry point (pending-resume pre-check).
                if (Recomp.HasPendingResume)
                {
                    // Only one call site, so only one resume address to check.
                    if (Recomp.TakePendingResume(33990094)) goto resume_33990094;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(33990048, 4, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33990080, 7, true);

                Recomp.NoteBlock(ctx, 33990072);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33990072);
                {
                    // block_0206A5B8 @ 0x0206A5B8
                    ctx.R13 = ctx.R13 - 8;
                    // Pushes R4 and LR; R4 holds the structure address for the read after the
                    // call.
                    Memory.Write32(ctx.R13 + 0, ctx.R4);
                    Memory.Write32(ctx.R13 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33990100);
                    ctx.R4 = 35250668;
                    ctx.R0 = Loads.Word(ctx.R4 + 16);
                    // Order matters: both old words are copied to 40 and 44 before 16 and 28 are
                    // cleared.
                    Memory.Write32(ctx.R4 + 40, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R4 + 28);
                    Memory.Write32(ctx.R4 + 44, ctx.R0);
                    ctx.R0 = 0;
                    ctx.N = (int)(ctx.R0) < 0; ctx.Z = ctx.R0 == 0;
                    Memory.Write32(ctx.R4 + 16, ctx.R0);
                    Memory.Write32(ctx.R4 + 28, ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33989872, true);
                    ctx.R14 = 33990095;
                    Recomp.PushActiveCall(33990094);
                    Funcs.FUN_0206A4F0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33990094))
                    {
                        return;
                    }
                }
            resume_33990094:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33990080, 2, true);
                // Reads offset 16 after FUN_0206A4F0 has stored its FUN_0202A134 result there;
                // this is the value returned in R0.
                ctx.R0 = Loads.Word(ctx.R4 + 16);
                uint __target;
                {
                    var __sp = ctx.R13;
                    ctx.R4 = Memory.Read32(__sp + 0);
                    __target = Memory.Read32(__sp + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 2, false);
                    ctx.R13 = __sp + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                    if ((__target & ~1u) != callerReturn)
                    {
                        // Addresses 33990074 through 33990103 count as this function's body; since
                        // it has no internal jump targets, any such target throws.
                        if (((__target & ~1u) - 33990074u) < 30u) throw Recomp.JumpError(nameof(FUN_0206A5B8), 33990096, __target);
                        var __returnAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, __target);
                        Recomp.TailJump(ctx, __returnAddress, callerReturn);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__target & 1u) << 5), 0xFF);
                return;

            }

        }
    }
}

/*
 * Runs four Thumb routines of ARM9 code as C# against a shared RecompContext, the emulated Memory
 * and the Scheduler cycle count. Each routine charges fetch, store and jump cycles, saves
 * registers on the emulated stack and calls other routines with R14 set to a Thumb return address.
 * On return it compares the popped address with the entry R14 to choose a plain return, an
 * indirect tail jump or a JumpError. Pending-resume checks at entry and unwinding checks after
 * each call let a routine be re-entered just past a call it left. FUN_02032C94 builds a two-word
 * record on its stack and reads three values from it through FUN_02032CE4 and FUN_02032D04, which
 * share one bounds-checked lookup.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        
        public static partial class Original
        {
            /// <summary>
            /// Takes an object pointer in R0 and a second pointer in R1. It passes obj+116 and R1
            /// to FUN_02029164, then copies the word at R1+4 into obj+144 and clears bit 1 of the
            /// halfword at obj+72. R4 and R5 hold obj and R1 across the call because the PUSH/POP
            /// pair saves and restores them for the caller.
            /// </summary>
            public static void FUN_02032C70(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02032C70);
                // Entry return address with the Thumb bit cleared; the epilogue compares the
                // popped PC against it to tell a normal return from a redirected one.
                uint LR_38 = ctx.R14 & ~1u;
                // When a resume is pending at 0x02032C7E, the prologue and the call are skipped
                // and execution continues just after FUN_02029164 returned, with registers and
                // stack taken as they are.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02032C7E))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032C60, 0x07, true);
                    Recomp.NoteBlock(ctx, 0x02032C70);
                    // Scheduled events run here once the cycle count has reached the next event,
                    // before any of this block's work.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02032C70);
                    // PUSH { r3-r5, lr }
                    uint t0;
                    t0 = ctx.R13 - 16;
                    Memory.Write32(t0, ctx.R3);
                    Memory.Write32(t0 + 4, ctx.R4);
                    Memory.Write32(t0 + 8, ctx.R5);
                    Memory.Write32(t0 + 12, ctx.R14);
                    // The four stored words form one sequential run, and SequentialSaving for that
                    // run is taken back off the count.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 4, true);
                    ctx.R13 = ctx.R13 - 16;
                    ctx.R4 = ctx.R0;
                    // Two adds bring R0 to obj+116; for example obj 0x02100000 gives 0x02100074.
                    // Only the second add sets flags, with C as unsigned carry out and V as signed
                    // overflow.
                    ctx.R0 = ctx.R0 + 68;
                    ctx.R5 = ctx.R1;
                    uint alu_1 = ctx.R0 + 48;
                    ctx.N = (int)alu_1 < 0;
                    ctx.Z = alu_1 == 0;
                    ctx.C = alu_1 < ctx.R0;
                    ctx.V = (int)((ctx.R0 ^ alu_1) & (48u ^ alu_1)) < 0;
                    ctx.R0 = alu_1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
                    // R14 gets the address after the call with bit 0 set, marking a Thumb return;
                    // PushActiveCall records the same address without that bit.
                    ctx.R14 = 0x02032C7F;
                    Recomp.PushActiveCall(0x02032C7E);
                    Funcs.FUN_02029164(ctx);
                    Recomp.PopActiveCall();
                    // If the callee started an unwind that does not resume here, the routine
                    // returns at once, without restoring registers or the stack pointer.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032C7E)) return;
                }
                // Resumed and normal paths meet here, with R4 still the object pointer and R5 the
                // second argument.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02032C60, 0x01, true) + CPUTiming.FetchCycles(0x02032C80, 0x09, true);
                ctx.R0 = ctx.R4;
                // Copies the word at R5+4 into obj+144.
                ctx.R1 = Loads.Word(ctx.R5 + 4);
                ctx.R0 = ctx.R0 + 144;
                Memory.Write32(ctx.R0, ctx.R1);
                // N and Z are not set by this add because the BIC below overwrites them; C and V
                // stay as this add leaves them.
                uint alu_2 = ctx.R4 + 68;
                ctx.C = alu_2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ alu_2) & (68u ^ alu_2)) < 0;
                ctx.R4 = alu_2;
                // Reads the halfword at obj+72, clears bit 1 (value 2) and writes it back, so
                // 0x0007 becomes 0x0005.
                ctx.R1 = Loads.Halfword(ctx.R4 + 4);
                ctx.R0 = 2;
                uint alu_3 = ctx.R1 & ~ctx.R0;
                ctx.N = (int)alu_3 < 0;
                ctx.Z = alu_3 == 0;
                ctx.R1 = alu_3;
                Memory.Write16(ctx.R4 + 4, (ushort)ctx.R1);
                // POP { r3-r5, pc }
                uint t1;
                t1 = ctx.R13;
                ctx.R3 = Memory.Read32(t1);
                ctx.R4 = Memory.Read32(t1 + 4);
                ctx.R5 = Memory.Read32(t1 + 8);
                // The saved R14 is read as the new PC instead of into a register.
                uint v54 = Memory.Read32(t1 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 4, false);
                ctx.R13 = t1 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(v54, (v54 & 1) != 0);
                // A popped address equal to the entry R14 is a normal return; anything else means
                // the saved address was changed on the stack.
                if ((v54 & ~1u) != LR_38)
                {
                    // A redirected target inside this routine's own body, 0x02032C72 up to
                    // 0x02032C91, raises JumpError; unsigned subtraction makes addresses below the
                    // start wrap high and skip the throw.
                    if ((v54 & ~1u) - 0x02032C72 < 0x20) throw Recomp.JumpError("FUN_02032C70", 0x02032C90, v54);
                    uint v55;
                    v55 = ctx.R14;
                    // Any other target runs through IndirectJump, and TailJump then gets the R14
                    // from before that jump and the entry return address.
                    Recomp.IndirectJump(ctx, v54);
                    Recomp.TailJump(ctx, v55, LR_38);
                }
                // Bit 5 of CPSR is the Thumb flag. It is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((v54 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Takes a value in R0 and gets a second value from FUN_020A532C. It lays out a record
            /// at SP+4 whose word 0 is that result and word 1 is the incoming R0. It reads entries
            /// 0, 1 and 2 of the record through FUN_02032CE4 and FUN_02032D04 and passes them to
            /// FUN_020621F0 with R2 = 0 and a zero stack argument. It then calls FUN_020622DC with
            /// 1 and returns 0.
            /// </summary>
            public static void FUN_02032C94(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02032C94);
                uint LR_63 = ctx.R14 & ~1u;
                // Each call site has its own resume label. A pending resume at one of these six
                // return addresses jumps straight past that call; if none matches, the routine
                // starts from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02032C9E))
                    {
                        goto L_0x02032C9E;
                    }
                    if (Recomp.TakePendingResume(0x02032CB2))
                    {
                        goto L_0x02032CB2;
                    }
                    if (Recomp.TakePendingResume(0x02032CBC))
                    {
                        goto L_0x02032CBC;
                    }
                    if (Recomp.TakePendingResume(0x02032CC8))
                    {
                        goto L_0x02032CC8;
                    }
                    if (Recomp.TakePendingResume(0x02032CD6))
                    {
                        goto L_0x02032CD6;
                    }
                    if (Recomp.TakePendingResume(0x02032CDC))
                    {
                        goto L_0x02032CDC;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032C80, 0x05, true);
                Recomp.NoteBlock(ctx, 0x02032C94);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02032C94);
                // PUSH { r4-r7, lr }
                uint t0;
                t0 = ctx.R13 - 20;
                Memory.Write32(t0, ctx.R4);
                Memory.Write32(t0 + 4, ctx.R5);
                Memory.Write32(t0 + 8, ctx.R6);
                Memory.Write32(t0 + 12, ctx.R7);
                Memory.Write32(t0 + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 5, true);
                // The first subtraction completes the PUSH; the second reserves a 20-byte local
                // frame, which the add before the POP releases.
                ctx.R13 = ctx.R13 - 20;
                ctx.R13 = ctx.R13 - 20;
                // The incoming value moves to R4 so it survives the call; adding 0 still sets
                // flags, and C and V always come out false.
                uint alu_1 = ctx.R0 + 0;
                ctx.N = (int)alu_1 < 0;
                ctx.Z = alu_1 == 0;
                ctx.C = alu_1 < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ alu_1) & (0u ^ alu_1)) < 0;
                ctx.R4 = alu_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                ctx.R14 = 0x02032C9F;
                Recomp.PushActiveCall(0x02032C9E);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032C9E)) return; L_0x02032C9E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032C80, 0x01, true) + CPUTiming.FetchCycles(0x02032CA0, 0x09, true);
                // R7 points at the record at SP+4: word 0 (SP+4) is the FUN_020A532C result and
                // word 1 (SP+8) is the incoming value; the same pair is also written at SP+12 and
                // SP+16.
                ctx.R7 = ctx.R13 + 4;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                uint alu_2 = ctx.R7 + 0;
                ctx.C = alu_2 < ctx.R7;
                ctx.V = (int)((ctx.R7 ^ alu_2) & (0u ^ alu_2)) < 0;
                ctx.R0 = alu_2;
                ctx.R1 = 0;
                Memory.Write32(ctx.R13 + 16, ctx.R4);
                Memory.Write32(ctx.R13 + 8, ctx.R4);
                // R6 stays 0 so it can be stored later as the stack argument of FUN_020621F0.
                ctx.R6 = 0;
                ctx.N = (int)ctx.R6 < 0;
                ctx.Z = ctx.R6 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032CE4, true);
                ctx.R14 = 0x02032CB3;
                Recomp.PushActiveCall(0x02032CB2);
                // Reads entry 0 of the record; the result is kept in R4 as the first argument for
                // FUN_020621F0.
                Funcs.FUN_02032CE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032CB2)) return; L_0x02032CB2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032CA0, 0x05, true);
                ctx.R4 = ctx.R0;
                uint alu_3 = ctx.R7 + 0;
                ctx.C = alu_3 < ctx.R7;
                ctx.V = (int)((ctx.R7 ^ alu_3) & (0u ^ alu_3)) < 0;
                ctx.R0 = alu_3;
                ctx.R1 = 1;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02032CBD;
                Recomp.PushActiveCall(0x02032CBC);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032CBC)) return; L_0x02032CBC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032CA0, 0x02, true) + CPUTiming.FetchCycles(0x02032CC0, 0x04, true);
                // Shifting left and then right by 16 keeps only the low halfword of entry 1, so
                // 0x12345678 becomes 0x5678.
                ctx.R0 = ctx.R0 << 16;
                ctx.R5 = ctx.R0 >> 16;
                uint alu_4 = ctx.R7 + 0;
                ctx.C = alu_4 < ctx.R7;
                ctx.V = (int)((ctx.R7 ^ alu_4) & (0u ^ alu_4)) < 0;
                ctx.R0 = alu_4;
                ctx.R1 = 2;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02032CC9;
                Recomp.PushActiveCall(0x02032CC8);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032CC8)) return; L_0x02032CC8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032CC0, 0x07, true);
                // Entry 2 arrives in R0 and moves to R3 as the fourth argument, while R4 and R5
                // fill R0 and R1.
                ctx.R3 = ctx.R0;
                ctx.R0 = ctx.R4;
                uint alu_5 = ctx.R5 + 0;
                ctx.C = alu_5 < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ alu_5) & (0u ^ alu_5)) < 0;
                ctx.R1 = alu_5;
                ctx.R2 = 0;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0;
                // The word at SP is the fifth argument, and it is 0.
                Memory.Write32(ctx.R13, ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020621F0, true);
                ctx.R14 = 0x02032CD7;
                Recomp.PushActiveCall(0x02032CD6);
                Funcs.FUN_020621F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032CD6)) return; L_0x02032CD6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02032CC0, 0x03, true);
                ctx.R0 = 1;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020622DC, true);
                ctx.R14 = 0x02032CDD;
                Recomp.PushActiveCall(0x02032CDC);
                Funcs.FUN_020622DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032CDC)) return; L_0x02032CDC:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02032CC0, 0x02, true) + CPUTiming.FetchCycles(0x02032CE0, 0x01, true);
                // Returns 0 and releases the 20-byte local frame before the saved registers are
                // popped.
                ctx.R0 = 0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.R13 = ctx.R13 + 20;
                // POP { r4-r7, pc }
                uint t1;
                t1 = ctx.R13;
                ctx.R4 = Memory.Read32(t1);
                ctx.R5 = Memory.Read32(t1 + 4);
                ctx.R6 = Memory.Read32(t1 + 8);
                ctx.R7 = Memory.Read32(t1 + 12);
                uint v207 = Memory.Read32(t1 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 5, false);
                ctx.R13 = t1 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(v207, (v207 & 1) != 0);
                if ((v207 & ~1u) != LR_63)
                {
                    // Targets from 0x02032C96 to 0x02032CE1 inside this routine raise JumpError.
                    if ((v207 & ~1u) - 0x02032C96 < 0x4C) throw Recomp.JumpError("FUN_02032C94", 0x02032CE0, v207);
                    uint v208;
                    v208 = ctx.R14;
                    Recomp.IndirectJump(ctx, v207);
                    Recomp.TailJump(ctx, v208, LR_63);
                }
                // Sets the Thumb flag from bit 0 of the return address, as at the end of
                // FUN_02032C70.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((v207 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Looks up an entry of a record whose word 0 is a signed bound and word 1 is passed
            /// on. With R0 the record and R1 an index, it adds 2 to the index. Only when that sum
            /// is above 0 and not above the bound does it call FUN_020A5134 with word 1, the sum
            /// and R2 pointing at a stack word set to 0. It returns that stack word, so a skipped
            /// lookup returns 0.
            /// </summary>
            public static void FUN_02032CE4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02032CE4);
                uint LR_142 = ctx.R14 & ~1u;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02032CFE))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032CE0, 0x06, true);
                    Recomp.NoteBlock(ctx, 0x02032CE4);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02032CE4);
                    // PUSH { r3, lr }
                    uint t0;
                    t0 = ctx.R13 - 8;
                    Memory.Write32(t0, ctx.R3);
                    Memory.Write32(t0 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 2, true);
                    ctx.R13 = ctx.R13 - 8;
                    ctx.R2 = 0;
                    // With index 0 the sum is 2. A sum of 0 or less, for example from index -2,
                    // branches straight to the return with result 0; comparing with 0 always
                    // leaves V false, so only Z or N decide.
                    ctx.R1 = ctx.R1 + 2;
                    Memory.Write32(ctx.R13, ctx.R2);
                    var alu_4 = ctx.R1 - 0;
                    ctx.N = (int)alu_4 < 0;
                    ctx.Z = alu_4 == 0;
                    ctx.C = ctx.R1 >= 0;
                    ctx.V = (int)((ctx.R1 ^ 0) & (ctx.R1 ^ alu_4)) < 0;
                    if ((ctx.Z == true || (ctx.N != ctx.V)))
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032CFE, true);
                        goto L_0x02032CFE;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032CE0, 0x03, true);
                    ctx.R2 = Loads.Word(ctx.R0);
                    // Signed compare of the sum with the bound: a bound of 3 lets a sum of 2
                    // through, while a bound of 1 skips the call.
                    var alu_162 = ctx.R1 - ctx.R2;
                    ctx.N = (int)alu_162 < 0;
                    ctx.Z = alu_162 == 0;
                    ctx.C = ctx.R1 >= ctx.R2;
                    ctx.V = (int)((ctx.R1 ^ ctx.R2) & (ctx.R1 ^ alu_162)) < 0;
                    if ((!(ctx.Z == true) && (ctx.N == ctx.V)))
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032CFE, true);
                        goto L_0x02032CFE;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032CE0, 0x04, true);
                    ctx.R0 = Loads.Word(ctx.R0 + 4);
                    // R2 gets the address of the zeroed slot, which is the value returned in R0
                    // afterwards.
                    ctx.R2 = ctx.R13;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5134, true);
                    ctx.R14 = 0x02032CFF;
                    Recomp.PushActiveCall(0x02032CFE);
                    Funcs.FUN_020A5134(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032CFE)) return;
                }
                // Both skip branches and the call path end here. R0 gets the slot, still 0 unless
                // the callee wrote it.
                L_0x02032CFE:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02032CE0, 0x01, true) + CPUTiming.FetchCycles(0x02032D00, 0x01, true);
                ctx.R0 = Loads.Word(ctx.R13);
                // POP { r3, pc }
                uint t1;
                t1 = ctx.R13;
                ctx.R3 = Memory.Read32(t1);
                uint v138 = Memory.Read32(t1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 2, false);
                ctx.R13 = t1 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(v138, (v138 & 1) != 0);
                if ((v138 & ~1u) != LR_142)
                {
                    // A popped address equal to this routine's own resume point re-enters the
                    // epilogue instead of raising JumpError.
                    if ((v138 & ~1u) == 0x02032CFE)
                    {
                        goto L_0x02032CFE;
                    }
                    // Targets from 0x02032CE6 to 0x02032D01 inside this routine raise JumpError.
                    if ((v138 & ~1u) - 0x02032CE6 < 0x1C) throw Recomp.JumpError("FUN_02032CE4", 0x02032D00, v138);
                    uint v139;
                    v139 = ctx.R14;
                    Recomp.IndirectJump(ctx, v138);
                    Recomp.TailJump(ctx, v139, LR_142);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((v138 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// The same bounds-checked lookup as FUN_02032CE4, except that the call goes to
            /// FUN_020A5080; FUN_02032C94 uses it for entries 1 and 2.
            /// </summary>
            public static void FUN_02032D04(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02032D04);
                uint LR_166 = ctx.R14 & ~1u;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02032D1E))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032D00, 0x06, true);
                    Recomp.NoteBlock(ctx, 0x02032D04);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02032D04);
                    // PUSH { r3, lr }
                    uint t0;
                    t0 = ctx.R13 - 8;
                    Memory.Write32(t0, ctx.R3);
                    Memory.Write32(t0 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 2, true);
                    ctx.R13 = ctx.R13 - 8;
                    ctx.R2 = 0;
                    // The index plus 2 must be above 0, or the routine returns 0 without a call.
                    ctx.R1 = ctx.R1 + 2;
                    Memory.Write32(ctx.R13, ctx.R2);
                    var alu_4 = ctx.R1 - 0;
                    ctx.N = (int)alu_4 < 0;
                    ctx.Z = alu_4 == 0;
                    ctx.C = ctx.R1 >= 0;
                    ctx.V = (int)((ctx.R1 ^ 0) & (ctx.R1 ^ alu_4)) < 0;
                    if ((ctx.Z == true || (ctx.N != ctx.V)))
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D1E, true);
                        goto L_0x02032D1E;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032D00, 0x03, true);
                    // The call is skipped when the sum is greater than word 0 of the record,
                    // compared as signed values.
                    ctx.R2 = Loads.Word(ctx.R0);
                    var alu_162 = ctx.R1 - ctx.R2;
                    ctx.N = (int)alu_162 < 0;
                    ctx.Z = alu_162 == 0;
                    ctx.C = ctx.R1 >= ctx.R2;
                    ctx.V = (int)((ctx.R1 ^ ctx.R2) & (ctx.R1 ^ alu_162)) < 0;
                    if ((!(ctx.Z == true) && (ctx.N == ctx.V)))
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D1E, true);
                        goto L_0x02032D1E;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02032D00, 0x04, true);
                    ctx.R0 = Loads.Word(ctx.R0 + 4);
                    // R2 points at the zeroed stack word that is returned below.
                    ctx.R2 = ctx.R13;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5080, true);
                    ctx.R14 = 0x02032D1F;
                    Recomp.PushActiveCall(0x02032D1E);
                    Funcs.FUN_020A5080(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02032D1E)) return;
                }
                L_0x02032D1E:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02032D00, 0x01, true) + CPUTiming.FetchCycles(0x02032D20, 0x01, true);
                // R0 gets the stack slot, 0 when a bound check skipped the call.
                ctx.R0 = Loads.Word(ctx.R13);
                // POP { r3, pc }
                uint t1;
                t1 = ctx.R13;
                ctx.R3 = Memory.Read32(t1);
                uint v162 = Memory.Read32(t1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 2, false);
                ctx.R13 = t1 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(v162, (v162 & 1) != 0);
                if ((v162 & ~1u) != LR_166)
                {
                    // A return aimed at this routine's own resume point runs the epilogue again.
                    if ((v162 & ~1u) == 0x02032D1E)
                    {
                        goto L_0x02032D1E;
                    }
                    // Targets from 0x02032D06 to 0x02032D21 inside this routine raise JumpError.
                    if ((v162 & ~1u) - 0x02032D06 < 0x1C) throw Recomp.JumpError("FUN_02032D04", 0x02032D20, v162);
                    uint v163;
                    v163 = ctx.R14;
                    Recomp.IndirectJump(ctx, v162);
                    Recomp.TailJump(ctx, v163, LR_166);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((v162 & 1) << 5), 0xFF);
            }
        }
    }
}

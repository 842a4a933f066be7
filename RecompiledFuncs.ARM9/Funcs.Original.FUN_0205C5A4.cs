/*
 * Runs the ARM9 Thumb routine at 0x205c5a4 on a RecompContext. It pushes R4–R6 and LR, works on a
 * block 192 bytes past the word at 0x219e1ec, and keeps a result in the word at 0x219c0f8 + 20.
 * When R0 and R1 are both nonzero, it sets up the block through a chain of calls. It then stores
 * the result of FUN_0205C438 (or zero) in that word, passes the word to FUN_0205C464 and clears
 * it. Otherwise FUN_0205C0EC is asked with R0 = 4 and R1 = R5, and a nonzero answer leads to a
 * shorter version of the fill path or the pass-and-clear path. Every step charges
 * Scheduler.Cycles, and every call is bracketed so that an interrupted run can re-enter at the
 * label after it.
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
            /// Inputs are R0 and R1, with the caller's return address in R14; R4, R5 and R6 are
            /// restored from the stack frame on every exit that pops it.
            /// </summary>
            public static void FUN_0205C5A4(RecompContext ctx)
            {
                // Records entry at the routine's own address before any resume decision, so a
                // resumed run is noted too.
                Recomp.NoteEntry(0x205c5a4);
                const uint PSR_T_MASK = ~1u;
                // Bit 0 of LR marks Thumb state. With it cleared, this is the value each exit
                // compares the popped LR against to decide on a plain return.
                uint returnAddress = ctx.R14 & PSR_T_MASK;
                // Check if this function was interrupted in the middle and should be resumed
                if (Recomp.HasPendingResume)
                {
                    // Each address is a point just after a call or a branch target inside this
                    // routine. Taking one jumps straight there and skips the prologue push, so the
                    // frame and registers from the interrupted run are used as they stand.
                    if (Recomp.TakePendingResume(0x205c5bc)) goto after_0;
                    if (Recomp.TakePendingResume(0x205c5c6)) goto after_1;
                    if (Recomp.TakePendingResume(0x205c5d0)) goto after_2;
                    if (Recomp.TakePendingResume(0x205c5d8)) goto after_3;
                    if (Recomp.TakePendingResume(0x205c5de)) goto after_4;
                    if (Recomp.TakePendingResume(0x205c5f2)) goto after_5;
                    if (Recomp.TakePendingResume(0x205c5f4)) goto after_6;
                    if (Recomp.TakePendingResume(0x205c5fc)) goto after_7;
                    if (Recomp.TakePendingResume(0x205c600)) goto after_8;
                    if (Recomp.TakePendingResume(0x205c60e)) goto after_9;
                    if (Recomp.TakePendingResume(0x205c614)) goto after_10;
                    if (Recomp.TakePendingResume(0x205c618)) goto after_11;
                    if (Recomp.TakePendingResume(0x205c620)) goto after_12;
                    if (Recomp.TakePendingResume(0x205c636)) goto after_13;
                    if (Recomp.TakePendingResume(0x205c640)) goto after_14;
                    if (Recomp.TakePendingResume(0x205c64a)) goto after_15;
                    if (Recomp.TakePendingResume(0x205c64e)) goto after_16;
                    if (Recomp.TakePendingResume(0x205c65e)) goto after_17;
                    if (Recomp.TakePendingResume(0x205c664)) goto after_18;
                    if (Recomp.TakePendingResume(0x205c678)) goto after_19;
                    if (Recomp.TakePendingResume(0x205c67a)) goto after_20;
                    if (Recomp.TakePendingResume(0x205c680)) goto after_21;
                    if (Recomp.TakePendingResume(0x205c68e)) goto after_22;
                    if (Recomp.TakePendingResume(0x205c69a)) goto after_23;
                    if (Recomp.TakePendingResume(0x205c69c)) goto after_24;
                }
                // Fetch cost for the first instructions is charged before the block is noted; once
                // the count reaches NextEvent, pending events run before any register is touched.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c5a0, 3, true);
                Recomp.NoteBlock(ctx, 0x205c5a4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x205c5a4);
                // The frame is 16 bytes below the current SP: R4, R5, R6, then LR, lowest address
                // first. Every exit pops the same four words in this order.
                uint sp = ctx.R13;
                uint sp_v20 = sp - 16;
                Memory.Write32(sp_v20, ctx.R4);
                Memory.Write32(sp_v20 + 4, ctx.R5);
                Memory.Write32(sp_v20 + 8, ctx.R6);
                Memory.Write32(sp_v20 + 12, ctx.R14);
                // A four-word sequential store costs less than four separate stores, and
                // SequentialSaving gives the amount taken back.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_v20, 4, true);
                // SP is lowered only after all four stores, so the stores address the frame
                // through sp_v20, not through R13.
                ctx.R13 = sp - 16;
                {
                    // The incoming R0 stays in R5 for the rest of the routine. Only Z is set from
                    // it, as a flag-setting move does.
                    uint val = ctx.R0;
                    ctx.Z = val == 0;
                    ctx.R5 = val;
                }
                // A zero R0 skips all setup and goes to the query at after_11 with R5 = 0.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205c618, true);
                    goto after_11;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c5a0, 2, true);
                {
                    uint val = ctx.R1;
                    ctx.Z = val == 0;
                }
                // A zero R1 also goes to after_11, but R5 then holds the nonzero incoming R0,
                // which steers the test at after_11 away from after_21.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205c618, true);
                    goto after_11;
                }
                // The literal read at 0x205c6a0 is charged as a word load; the value it yields is
                // the fixed address put in R0 next.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c5a0, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205c6a0);
                ctx.R0 = 0x219e1ec;
                ctx.R1 = 0;
                {
                    uint addr = ctx.R0;
                    uint val = Loads.Word(addr);
                    // R4 becomes the word stored at 0x219e1ec, then 192 is added to it. The result
                    // is the block address used for most of the calls below.
                    ctx.R4 = val;
                }
                {
                    ctx.R4 = ctx.R4 + 192;
                }
                {
                    // Adding zero copies R4 into R0 while setting flags as ADDS does; C and V
                    // always come out false, since result equals val and val ^ result is 0.
                    uint val = ctx.R4;
                    uint val2 = 0;
                    uint result = val + val2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < val;
                    ctx.V = (int)(((val ^ result) & (val2 ^ result))) < 0;
                    ctx.R0 = result;
                }
                // First call: R0 = block address and R1 = 0. The code keeps using R4, R5 and R6
                // after calls without reloading them, so it relies on callees preserving them.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
                // The return address has bit 0 set so a return lands in Thumb state;
                // PushActiveCall records the same address without that bit.
                ctx.R14 = 0x205c5bd;
                Recomp.PushActiveCall(0x205c5bc);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                // If an unwind is running and cannot resume at this call's return point, the
                // routine returns at once and leaves its frame on the stack. Otherwise execution
                // continues at the label below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c5bc))
                    return;
            after_0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c5a0, 2, true) + CPUTiming.FetchCycles(0x205c5c0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205c6a4);
                // Arguments for FUN_01FF9A60 are R0 = 0x20e4630, R1 = block address and R2 = 48.
                // This call is charged a flat 2 cycles instead of JumpCycles.
                ctx.R0 = 0x20e4630;
                {
                    uint addr = ctx.R4;
                    uint val = 0;
                    uint result = addr + val;
                    ctx.C = result < addr;
                    ctx.V = (int)(((addr ^ result) & (val ^ result))) < 0;
                    ctx.R1 = result;
                }
                {
                    uint val = 48;
                    ctx.N = (int)val < 0;
                    ctx.Z = val == 0;
                    ctx.R2 = val;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 0x205c5c7;
                Recomp.PushActiveCall(0x205c5c6);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c5c6))
                    return;
            after_1:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c5c0, 5, true);
                {
                    uint addr = ctx.R4;
                    uint val = 0;
                    uint result = addr + val;
                    ctx.C = result < addr;
                    ctx.V = (int)(((addr ^ result) & (val ^ result))) < 0;
                    ctx.R0 = result;
                }
                // R1 = 1 for this call. R6 = 1 is kept afterwards and later stored as the second
                // word of the record from FUN_02026E04.
                ctx.R1 = 1;
                {
                    uint val = 1;
                    ctx.N = (int)val < 0;
                    ctx.Z = val == 0;
                    ctx.R6 = val;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
                ctx.R14 = 0x205c5d1;
                Recomp.PushActiveCall(0x205c5d0);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c5d0))
                    return;
            after_2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c5c0, 4, true);
                // R0 = 1 - 33 = 0xFFFFFFE0. Traced through the flag rules: N is set, Z is clear, C
                // is clear because 1 < 33, and V is clear.
                ctx.R0 = 1;
                {
                    uint val = ctx.R0;
                    uint val2 = 33;
                    uint result = val - val2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = !(val < val2);
                    ctx.V = (int)(((val ^ val2) & (val ^ result))) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
                ctx.R14 = 0x205c5d9;
                Recomp.PushActiveCall(0x205c5d8);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c5d8))
                    return;
            after_3:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c5c0, 3, true);
                {
                    // The result of FUN_02026998 is parked in R5 and tested only after the next
                    // call, at 202.
                    uint val = ctx.R0;
                    uint val2 = 0;
                    uint result = val + val2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < val;
                    ctx.V = (int)(((val ^ result) & (val2 ^ result))) < 0;
                    ctx.R5 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026e04, true);
                ctx.R14 = 0x205c5df;
                Recomp.PushActiveCall(0x205c5de);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c5de))
                    return;
            after_4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c5c0, 1, true) + CPUTiming.FetchCycles(0x205c5e0, 4, true);
                // The address FUN_02026E04 returns in R0 receives 32 in its first word and R6 (1)
                // in its second.
                ctx.R1 = 32;
                Memory.Write32(ctx.R0, ctx.R1);
                Memory.Write32(ctx.R0 + 4, ctx.R6);
                {
                    // Subtracting zero sets Z exactly when R5 is zero, and C always ends true.
                    uint val = ctx.R5;
                    uint val2 = 0;
                    uint result = val - val2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = !(val < val2);
                    ctx.V = (int)(((val ^ val2) & (val ^ result))) < 0;
                }
                // A zero result from FUN_02026998 skips FUN_0205C438, so zero is what gets stored
                // at 251.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205c5f4, true);
                    goto after_6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c5e0, 5, true);
                // R0 = the FUN_02026998 result and R1 = block address + 28. R4 itself is left
                // unchanged, unlike the same step at 551.
                ctx.R1 = ctx.R4;
                ctx.R0 = ctx.R5;
                {
                    uint addr = ctx.R1;
                    uint val = 28;
                    uint result = addr + val;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < addr;
                    ctx.V = (int)(((addr ^ result) & (val ^ result))) < 0;
                    ctx.R1 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205c438, true);
                ctx.R14 = 0x205c5f3;
                Recomp.PushActiveCall(0x205c5f2);
                Funcs.FUN_0205C438(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c5f2))
                    return;
            after_5:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c5e0, 1, true);
                {
                    // FUN_0205C438's result replaces R5, so the stored word is that result rather
                    // than the FUN_02026998 value.
                    uint val = ctx.R0;
                    uint val2 = 0;
                    uint result = val + val2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < val;
                    ctx.V = (int)(((val ^ result) & (val2 ^ result))) < 0;
                    ctx.R5 = result;
                }
            after_6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c5e0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205c6a8);
                // R6 now holds 0x219c0f8 and keeps it across the next four calls. The word at
                // offset 20 receives R5, which is zero or the FUN_0205C438 result.
                ctx.R6 = 0x219c0f8;
                Memory.Write32(ctx.R6 + 20, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205bbf4, true);
                ctx.R14 = 0x205c5fd;
                Recomp.PushActiveCall(0x205c5fc);
                Funcs.FUN_0205BBF4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c5fc))
                    return;
            after_7:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c5e0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20249a8, true);
                ctx.R14 = 0x205c601;
                Recomp.PushActiveCall(0x205c600);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c600))
                    return;
            after_8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c600, 7, true);
                ctx.R0 = 1;
                // Writes 1 into the block at offset 16 while R4 still holds the block address.
                Memory.Write32(ctx.R4 + 16, ctx.R0);
                {
                    uint val = ctx.R4;
                    uint val2 = 0;
                    uint result = val + val2;
                    ctx.C = result < val;
                    ctx.V = (int)(((val ^ result) & (val2 ^ result))) < 0;
                    ctx.R0 = result;
                    // R0 = block address and R1 = 0 for the call. R4 is then zeroed, and that zero
                    // is what gets written back at 306.
                    ctx.R1 = 0;
                }
                {
                    uint val = 0;
                    ctx.N = (int)val < 0;
                    ctx.Z = val == 0;
                    ctx.R4 = val;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
                ctx.R14 = 0x205c60f;
                Recomp.PushActiveCall(0x205c60e);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c60e))
                    return;
            after_9:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c600, 3, true);
                // The word is reloaded rather than taken from R5, so FUN_0205C464 receives
                // whatever it holds after the three calls since it was stored.
                ctx.R0 = Loads.Word(ctx.R6 + 20);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205c464, true);
                ctx.R14 = 0x205c615;
                Recomp.PushActiveCall(0x205c614);
                Funcs.FUN_0205C464(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c614))
                    return;
            after_10:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205c600, 2, true);
                // Clears the word at 0x219c0f8 + 20 after FUN_0205C464 has been given its value.
                Memory.Write32(ctx.R6 + 20, ctx.R4);
                uint r14_val;
                {
                    uint sp_top = ctx.R13;
                    uint addr = sp_top;
                    // Pops R4–R6 and the saved LR from the frame pushed at entry; R13 is raised by
                    // 16 only after all four reads.
                    ctx.R4 = Memory.Read32(addr);
                    ctx.R5 = Memory.Read32(addr + 4);
                    ctx.R6 = Memory.Read32(addr + 8);
                    r14_val = Memory.Read32(addr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                    ctx.R13 = sp_top + 16;
                    // The branch cost depends on the target state, which is taken from bit 0 of
                    // the popped LR.
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_val, (r14_val & 1) != 0);
                    // In the usual case the saved LR equals the entry LR with bit 0 cleared, and
                    // the routine finishes by returning to its caller.
                    if ((r14_val & PSR_T_MASK) == returnAddress) goto finish_0;
                    // A saved LR equal to one of these branch targets inside this routine
                    // continues at the matching label instead of leaving.
                    switch (r14_val & PSR_T_MASK)
                    {
                        case 0x205c5f4: goto after_6;
                        case 0x205c618: goto after_11;
                        case 0x205c67a: goto after_20;
                        case 0x205c680: goto after_21;
                        case 0x205c69c: goto after_24;
                    }
                    // Any other address within 0x205c5a6–0x205c6af has no label to reach, so
                    // JumpError is raised, naming this exit at 0x205c616.
                    if ((r14_val & PSR_T_MASK) >= 0x205c5a6 && (r14_val & PSR_T_MASK) <= 0x205c6af) throw Recomp.JumpError("FUN_0205C5A4", 0x205c616, r14_val);
                    // An address outside the routine goes through IndirectJump. TailJump then gets
                    // the current R14 and the entry return address.
                    uint _ret = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_val);
                    Recomp.TailJump(ctx, _ret, returnAddress);
                }
            // CPSR bit 5 is the Thumb state bit. It is cleared and then set from bit 0 of the
            // return address.
            finish_0:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_val & 1) << 5), 0xFF);
                return;
            after_11:;
                // after_11 is reached with R5 = 0 when the incoming R0 was zero, or with R5 = the
                // incoming R0 when only R1 was zero. R0 = 4 and R1 = R5 are passed to
                // FUN_0205C0EC.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c600, 4, true);
                ctx.R0 = 4;
                {
                    uint val = ctx.R5;
                    uint val2 = 0;
                    uint result = val + val2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < val;
                    ctx.V = (int)(((val ^ result) & (val2 ^ result))) < 0;
                    ctx.R1 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205c0ec, true);
                ctx.R14 = 0x205c621;
                Recomp.PushActiveCall(0x205c620);
                Funcs.FUN_0205C0EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c620))
                    return;
            after_12:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c620, 2, true);
                {
                    uint val = ctx.R0;
                    uint val2 = 0;
                    uint result = val - val2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = !(val < val2);
                    ctx.V = (int)(((val ^ val2) & (val ^ result))) < 0;
                }
                // A zero answer from FUN_0205C0EC goes straight to the shared exit at after_24,
                // with no further calls or stores.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205c69c, true);
                    goto after_24;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c620, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205c6a0);
                // This is the same block address as at 81–89, recomputed because R4 was not set on
                // the paths into after_11.
                ctx.R0 = 0x219e1ec;
                {
                    uint addr = ctx.R0;
                    uint val = Loads.Word(addr);
                    ctx.R4 = val;
                }
                {
                    ctx.R4 = ctx.R4 + 192;
                }
                {
                    uint val = ctx.R5;
                    ctx.Z = val == 0;
                }
                // R5 = 0 (incoming R0 zero) goes to after_21, which passes and clears the word; a
                // nonzero R5 runs the setup and fill below.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205c680, true);
                    goto after_21;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c620, 4, true);
                {
                    uint val = ctx.R4;
                    uint val2 = 0;
                    uint result = val + val2;
                    ctx.C = result < val;
                    ctx.V = (int)(((val ^ result) & (val2 ^ result))) < 0;
                    ctx.R0 = result;
                }
                {
                    uint val = 0;
                    ctx.N = (int)val < 0;
                    ctx.Z = val == 0;
                    ctx.R1 = val;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
                ctx.R14 = 0x205c637;
                Recomp.PushActiveCall(0x205c636);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c636))
                    return;
            after_13:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c620, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205c6ac);
                // Same copy call as at 111, but the source address is 0x20e4660.
                ctx.R0 = 0x20e4660;
                {
                    uint val = ctx.R4;
                    uint val2 = 0;
                    uint result = val + val2;
                    ctx.C = result < val;
                    ctx.V = (int)(((val ^ result) & (val2 ^ result))) < 0;
                    ctx.R1 = result;
                }
                {
                    uint val = 48;
                    ctx.N = (int)val < 0;
                    ctx.Z = val == 0;
                    ctx.R2 = val;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 0x205c641;
                Recomp.PushActiveCall(0x205c640);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c640))
                    return;
            after_14:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c640, 5, true);
                {
                    uint val = ctx.R4;
                    uint val2 = 0;
                    uint result = val + val2;
                    ctx.C = result < val;
                    ctx.V = (int)(((val ^ result) & (val2 ^ result))) < 0;
                    ctx.R0 = result;
                }
                ctx.R1 = 1;
                {
                    uint val = 1;
                    ctx.N = (int)val < 0;
                    ctx.Z = val == 0;
                    ctx.R6 = val;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
                ctx.R14 = 0x205c64b;
                Recomp.PushActiveCall(0x205c64a);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c64a))
                    return;
            after_15:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c640, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20249a8, true);
                ctx.R14 = 0x205c64f;
                Recomp.PushActiveCall(0x205c64e);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c64e))
                    return;
            after_16:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c640, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205c6a8);
                ctx.R0 = 0x219c0f8;
                // Reads the word at 0x219c0f8 + 20. A nonzero value exits at 487 without changing
                // it, so this path fills the word only when it is zero.
                ctx.R0 = Loads.Word(ctx.R0 + 20);
                {
                    uint val = ctx.R0;
                    uint val2 = 0;
                    uint result = val - val2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = !(val < val2);
                    ctx.V = (int)(((val ^ val2) & (val ^ result))) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205c69c, true);
                    goto after_24;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c640, 4, true);
                {
                    // R0 = R6 = 1, minus 33, gives the same 0xFFFFFFE0 argument as at 159.
                    ctx.R0 = ctx.R6;
                    uint val = ctx.R0;
                    uint val2 = 33;
                    uint result = val - val2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = !(val < val2);
                    ctx.V = (int)(((val ^ val2) & (val ^ result))) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
                ctx.R14 = 0x205c65f;
                Recomp.PushActiveCall(0x205c65e);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c65e))
                    return;
            after_17:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c640, 1, true) + CPUTiming.FetchCycles(0x205c660, 2, true);
                {
                    uint val = ctx.R0;
                    uint val2 = 0;
                    uint result = val + val2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < val;
                    ctx.V = (int)(((val ^ result) & (val2 ^ result))) < 0;
                    ctx.R5 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026e04, true);
                ctx.R14 = 0x205c665;
                Recomp.PushActiveCall(0x205c664);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c664))
                    return;
            after_18:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c660, 5, true);
                ctx.R1 = 32;
                // Same record fill as at 199: 32 at the returned address and 1 at the next word.
                Memory.Write32(ctx.R0, ctx.R1);
                Memory.Write32(ctx.R0 + 4, ctx.R6);
                {
                    uint val = ctx.R5;
                    uint val2 = 0;
                    uint result = val - val2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = !(val < val2);
                    ctx.V = (int)(((val ^ val2) & (val ^ result))) < 0;
                }
                // A zero FUN_02026998 result skips FUN_0205C438, so after_20 stores zero.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205c67a, true);
                    goto after_20;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c660, 5, true);
                {
                    // Here R4 itself is advanced by 28 and then copied to R1. R4 is not used again
                    // before the epilogue restores it.
                    uint addr = ctx.R4 + 28;
                    ctx.R4 = addr;
                    ctx.R0 = ctx.R5;
                }
                {
                    uint val = ctx.R4;
                    uint val2 = 0;
                    uint result = val + val2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < val;
                    ctx.V = (int)(((val ^ result) & (val2 ^ result))) < 0;
                    ctx.R1 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205c438, true);
                ctx.R14 = 0x205c679;
                Recomp.PushActiveCall(0x205c678);
                Funcs.FUN_0205C438(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c678))
                    return;
            after_19:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c660, 1, true);
                {
                    uint val = ctx.R0;
                    uint val2 = 0;
                    uint result = val + val2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < val;
                    ctx.V = (int)(((val ^ result) & (val2 ^ result))) < 0;
                    ctx.R5 = result;
                }
            after_20:;
                // After the one-cycle extra charge, R0 is reloaded with 0x219c0f8 because R6 was
                // not set to it on this path. The word at offset 20 then receives R5.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205c660, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205c6a8);
                ctx.R0 = 0x219c0f8;
                Memory.Write32(ctx.R0 + 20, ctx.R5);
                {
                    uint sp_top = ctx.R13;
                    uint addr = sp_top;
                    ctx.R4 = Memory.Read32(addr);
                    ctx.R5 = Memory.Read32(addr + 4);
                    ctx.R6 = Memory.Read32(addr + 8);
                    r14_val = Memory.Read32(addr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                    ctx.R13 = sp_top + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_val, (r14_val & 1) != 0);
                    if ((r14_val & PSR_T_MASK) == returnAddress) goto finish_1;
                    switch (r14_val & PSR_T_MASK)
                    {
                        case 0x205c5f4: goto after_6;
                        case 0x205c618: goto after_11;
                        case 0x205c67a: goto after_20;
                        case 0x205c680: goto after_21;
                        case 0x205c69c: goto after_24;
                    }
                    // Same exit dispatch as at 319, with 0x205c67e as the error location.
                    if ((r14_val & PSR_T_MASK) >= 0x205c5a6 && (r14_val & PSR_T_MASK) <= 0x205c6af) throw Recomp.JumpError("FUN_0205C5A4", 0x205c67e, r14_val);
                    uint _ret = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_val);
                    Recomp.TailJump(ctx, _ret, returnAddress);
                }
            // Same Thumb-bit update as finish_0, for the exit after the fill at after_20.
            finish_1:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_val & 1) << 5), 0xFF);
                return;
            after_21:;
                // after_21 writes 1 at block offset 16, passes R0 = block address and R1 = 0, and
                // zeroes R5 for the clear at 671.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c680, 7, true);
                ctx.R0 = 1;
                Memory.Write32(ctx.R4 + 16, ctx.R0);
                {
                    uint val = ctx.R4;
                    uint val2 = 0;
                    uint result = val + val2;
                    ctx.C = result < val;
                    ctx.V = (int)(((val ^ result) & (val2 ^ result))) < 0;
                    ctx.R0 = result;
                    ctx.R1 = 0;
                }
                {
                    uint val = 0;
                    ctx.N = (int)val < 0;
                    ctx.Z = val == 0;
                    ctx.R5 = val;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
                ctx.R14 = 0x205c68f;
                Recomp.PushActiveCall(0x205c68e);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c68e))
                    return;
            after_22:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c680, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205c6a8);
                // R4 is reused as the 0x219c0f8 base because the block address is no longer needed
                // on this path.
                ctx.R4 = 0x219c0f8;
                ctx.R0 = Loads.Word(ctx.R4 + 20);
                {
                    uint val = ctx.R0;
                    uint val2 = 0;
                    uint result = val - val2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = !(val < val2);
                    ctx.V = (int)(((val ^ val2) & (val ^ result))) < 0;
                }
                // A zero word needs no hand-off or clear, so the routine exits directly.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205c69c, true);
                    goto after_24;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c680, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205c464, true);
                ctx.R14 = 0x205c69b;
                Recomp.PushActiveCall(0x205c69a);
                // R0 still holds the word read at 646, so FUN_0205C464 receives the stored value.
                Funcs.FUN_0205C464(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205c69a))
                    return;
            after_23:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205c680, 1, true);
                // Clears the word with R5, which was set to zero at 633.
                Memory.Write32(ctx.R4 + 20, ctx.R5);
            // Shared exit reached from after_12, after_16, after_22 and after_23. It charges one
            // extra cycle, then pops the frame as the other exits do.
            after_24:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205c680, 1, true);
                {
                    uint sp_top = ctx.R13;
                    uint addr = sp_top;
                    ctx.R4 = Memory.Read32(addr);
                    ctx.R5 = Memory.Read32(addr + 4);
                    ctx.R6 = Memory.Read32(addr + 8);
                    r14_val = Memory.Read32(addr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                    ctx.R13 = sp_top + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_val, (r14_val & 1) != 0);
                    if ((r14_val & PSR_T_MASK) == returnAddress) goto finish_2;
                    switch (r14_val & PSR_T_MASK)
                    {
                        case 0x205c5f4: goto after_6;
                        case 0x205c618: goto after_11;
                        case 0x205c67a: goto after_20;
                        case 0x205c680: goto after_21;
                        case 0x205c69c: goto after_24;
                    }
                    // Same dispatch as the other exits, with 0x205c69c as the error location.
                    if ((r14_val & PSR_T_MASK) >= 0x205c5a6 && (r14_val & PSR_T_MASK) <= 0x205c6af) throw Recomp.JumpError("FUN_0205C5A4", 0x205c69c, r14_val);
                    uint _ret = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_val);
                    Recomp.TailJump(ctx, _ret, returnAddress);
                }
            // Unlike the other two finish labels, this one ends at the close of the method, so the
            // CPSR write is its last step.
            finish_2:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_val & 1) << 5), 0xFF);
            }
        }
    }
}

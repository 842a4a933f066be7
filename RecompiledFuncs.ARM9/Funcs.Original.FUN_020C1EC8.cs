/*
 * Runs one ARM9 Thumb routine against the ctx registers and emulated Memory, using R0 as a base
 * address and a signed halfword at base+0x1C4 as a state value. The prologue pushes R1–R7 and LR
 * into a 32-byte frame. A halfword jump table then picks one of three case blocks or the common
 * exit, and two of those cases pick again from a second table. Each path calls helper routines,
 * most rewrite the state, and all then pop the frame and decide from the popped address where to
 * go next. Scheduler.Cycles is charged throughout, and pending-resume labels let a re-entry
 * continue mid-routine.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the whole guest CPU state in ctx. On entry R0 is the base address that every field
        /// offset below is added to, and R14 holds the return address, whose bit 0 selects Thumb
        /// state on return. Results are left in guest memory and in the restored registers, not in
        /// a C# return value.
        /// </summary>
        public static void FUN_020C1EC8(RecompContext ctx)
        {
            // Records entry at this routine's guest address before any pending resume is handled,
            // so it runs on fresh calls and on re-entries alike.
            Recomp.NoteEntry(0x020C1EC8);
            // The caller's return address with the Thumb bit cleared. Each exit compares the
            // popped address against it to tell a plain return from any other branch. Example: R14
            // = 0x02001235 gives 0x02001234.
            uint __retJump = ((uint)ctx.R14) & ~1u;
            {
                // The chain below runs only when a resume is pending. Each TakePendingResume is
                // tried in turn, and the first address it accepts jumps straight to its block or
                // after-call label, skipping the prologue and its stack push.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020C1EDC))
                    {
                        goto __BLOCK_START_020C1EDC;
                    }
                    else if (Recomp.TakePendingResume(0x020C1EE8))
                    {
                        goto __BLOCK_START_020C1EE8;
                    }
                    else if (Recomp.TakePendingResume(0x020C1EFC))
                    {
                        goto __BLOCK_START_020C1EFC;
                    }
                    else if (Recomp.TakePendingResume(0x020C1F0A))
                    {
                        // Labels named __after_call resume just past a call site, so the call
                        // itself is not made again on re-entry.
                        goto __after_call_1F0A;
                    }
                    else if (Recomp.TakePendingResume(0x020C1F16))
                    {
                        goto __after_call_1F16;
                    }
                    else if (Recomp.TakePendingResume(0x020C1F1C))
                    {
                        goto __BLOCK_START_020C1F1C;
                    }
                    else if (Recomp.TakePendingResume(0x020C1F2C))
                    {
                        goto __after_call_1F2C;
                    }
                    else if (Recomp.TakePendingResume(0x020C1F36))
                    {
                        goto __after_call_1F36;
                    }
                    else if (Recomp.TakePendingResume(0x020C1F38))
                    {
                        goto __BLOCK_START_020C1F38;
                    }
                    else if (Recomp.TakePendingResume(0x020C1F50))
                    {
                        goto __after_call_1F50;
                    }
                    else if (Recomp.TakePendingResume(0x020C1F52))
                    {
                        goto __BLOCK_START_020C1F52;
                    }
                    else if (Recomp.TakePendingResume(0x020C1F6E))
                    {
                        goto __BLOCK_START_020C1F6E;
                    }
                    else if (Recomp.TakePendingResume(0x020C1F84))
                    {
                        goto __after_call_1F84;
                    }
                    else if (Recomp.TakePendingResume(0x020C1F8C))
                    {
                        goto __BLOCK_START_020C1F8C;
                    }
                    else if (Recomp.TakePendingResume(0x020C1F94))
                    {
                        goto __BLOCK_START_020C1F94;
                    }
                    else if (Recomp.TakePendingResume(0x020C1F9A))
                    {
                        goto __after_call_1F9A;
                    }
                    else if (Recomp.TakePendingResume(0x020C1FB6))
                    {
                        goto __BLOCK_START_020C1FB6;
                    }
                    else if (Recomp.TakePendingResume(0x020C1FC6))
                    {
                        goto __after_call_1FC6;
                    }
                    else if (Recomp.TakePendingResume(0x020C1FCA))
                    {
                        goto __BLOCK_START_020C1FCA;
                    }
                    else if (Recomp.TakePendingResume(0x020C1FE2))
                    {
                        goto __after_call_1FE2;
                    }
                    else if (Recomp.TakePendingResume(0x020C1FEA))
                    {
                        goto __after_call_1FEA;
                    }
                    else if (Recomp.TakePendingResume(0x020C201E))
                    {
                        goto __after_call_201E;
                    }
                    else if (Recomp.TakePendingResume(0x020C2034))
                    {
                        goto __BLOCK_START_020C2034;
                    }
                    else if (Recomp.TakePendingResume(0x020C2040))
                    {
                        goto __BLOCK_START_020C2040;
                    }
                }
                // If a resume is pending but no listed address is taken, control falls through to
                // here and the routine runs from its start. This line charges the fetch cycles of
                // the first block.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1EC0, 7, true);
                Recomp.NoteBlock(ctx, 0x020C1EC8);
                // Scheduled events are serviced at block start once the cycle counter reaches
                // NextEvent, so they run before this block touches memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020C1EC8); }
                // The old SP is captured so every store addresses the frame from one base, even
                // though SP itself is lowered only after the stores.
                uint __oldSp_020C1EC8 = ctx.R13;
                uint __spOff_020C1EC8 = __oldSp_020C1EC8 - 0x20;
                // Pushes R1–R7 and LR as eight words below SP: R1 goes to SP-0x20 and LR to SP-4.
                // Every epilogue reads the same offsets back in the same order, so this layout and
                // the 0x20 size must match them.
                Memory.Write32(__spOff_020C1EC8 + 0x0, ctx.R1);
                Memory.Write32(__spOff_020C1EC8 + 0x4, ctx.R2);
                Memory.Write32(__spOff_020C1EC8 + 0x8, ctx.R3);
                Memory.Write32(__spOff_020C1EC8 + 0xC, ctx.R4);
                Memory.Write32(__spOff_020C1EC8 + 0x10, ctx.R5);
                Memory.Write32(__spOff_020C1EC8 + 0x14, ctx.R6);
                Memory.Write32(__spOff_020C1EC8 + 0x18, ctx.R7);
                Memory.Write32(__spOff_020C1EC8 + 0x1C, ctx.R14);
                // The eight stores are charged as one sequential burst, and the saving is
                // subtracted from cycles already counted.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__spOff_020C1EC8, 8, true);
                // SP now points at the saved R1. The 0x020C1FCA block later treats SP and SP+8 as
                // data, which means it edits these saved slots.
                ctx.R13 = __oldSp_020C1EC8 - 0x20;
                // R4 keeps the base address for the whole routine, and the helper calls rely on it
                // surviving them, as the usual ARM calling convention keeps R4–R7.
                ctx.R4 = (uint)ctx.R0;
                // 0x72 << 2 = 0x1C8. The word at base+0x1C8 is loaded and tested for zero; later
                // blocks use this same word as a pointer and read its +4 and +8 words.
                ctx.R0 = (uint)(0x0000_0072);
                ctx.R0 = ctx.R0 << 2;
                ctx.R1 = Loads.Word((ctx.R4) + ctx.R0);
                uint v_020C1ED8 = (uint)(ctx.R1);
                ctx.Z = v_020C1ED8 == 0;
                // If the word is nonzero, the stored state is used as is; if it is zero, the state
                // is first forced to 2.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1EDC, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1EC0, 3, true);
                    // R0 - 4 = 0x1C4, so the state halfword at base+0x1C4 is set to 2 here.
                    ctx.R1 = 2;
                    ctx.R0 = ctx.R0 - 4;
                    Memory.Write16(ctx.R4 + ctx.R0, (ushort)(ctx.R1));
                }
                __BLOCK_START_020C1EDC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1EC0, 2, true) + CPUTiming.FetchCycles(0x020C1EE0, 3, true);
                // R5 = 0x71 << 2 = 0x1C4, the offset of the state halfword. R5 stays 0x1C4 on the
                // 0x020C1EFC and 0x020C1F94 paths and is used after their calls.
                ctx.R5 = 0x0000_0071;
                ctx.R5 = ctx.R5 << 2;
                // The state is read as a signed halfword, so values from 0x8000 up become negative
                // 32-bit numbers.
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
                uint v_020C1EE4 = (uint)(ctx.R0);
                uint v_020C1EE6 = (uint)(3u);
                uint diff_020C1EE6 = unchecked(v_020C1EE4 - v_020C1EE6);
                ctx.N = (int)diff_020C1EE6 < 0;
                ctx.Z = diff_020C1EE6 == 0;
                ctx.C = v_020C1EE4 >= v_020C1EE6;
                ctx.V = (((v_020C1EE4 ^ v_020C1EE6) & (v_020C1EE4 ^ diff_020C1EE6)) >> 31) != 0;
                // Unsigned compare with 3: states 0 to 3 go on to the table jump, and anything
                // higher goes to the common exit at 0x020C2040. Example: a state of -1 reads as
                // 0xFFFFFFFF, which is higher than 3.
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1EE8, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1EE0, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C2040, true);
                    goto __BLOCK_START_020C2040;
                }
                __BLOCK_START_020C1EE8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1EE0, 6, true);
                // Jump table: the state is doubled and added to 0x020C1EEE, then the halfword at
                // +6 is read, so entry k sits at 0x020C1EF4 + 2k. Example: state 2 reads the
                // halfword at 0x020C1EF8.
                uint v_020C1EE8 = (uint)(ctx.R0);
                uint v_020C1EEA = (uint)(ctx.R0);
                uint sum_020C1EEA = unchecked(v_020C1EE8 + v_020C1EEA);
                ctx.V = (((v_020C1EE8 ^ sum_020C1EEA) & (v_020C1EEA ^ sum_020C1EEA)) >> 31) != 0;
                ctx.R0 = sum_020C1EEA;
                ctx.R0 = ctx.R0 + 0x020C1EEE;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                // Shifting left 16 and then arithmetic right 16 sign-extends the halfword, so
                // table offsets may be negative.
                ctx.R0 = (uint)(ctx.R0 << 16);
                uint v_020C1EF0 = (uint)((int)ctx.R0 >> 16);
                ctx.N = (int)(v_020C1EF0) < 0;
                ctx.Z = v_020C1EF0 == 0;
                ctx.C = (ctx.R0 & 0x00008000) != 0;
                ctx.R0 = v_020C1EF0;
                // The target is 0x020C1EF6 plus the offset. Bit 0 is masked before the switch, and
                // only the four listed targets are accepted.
                uint v_020C1EF2 = (uint)(0x020C1EF6 + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(v_020C1EF2, true);
                switch (v_020C1EF2 & ~1u)
                {
                    case 0x020C1EFC:
                        goto __BLOCK_START_020C1EFC;
                    case 0x020C1F1C:
                        goto __BLOCK_START_020C1F1C;
                    case 0x020C1F94:
                        goto __BLOCK_START_020C1F94;
                    case 0x020C2040:
                        goto __BLOCK_START_020C2040;
                }
                // Any other target throws, so a new table entry needs a matching case and label
                // here.
                throw Recomp.SwitchError("FUN_020C1EC8", 0x020C1EF2, v_020C1EF2);
                // State case at 0x020C1EFC. It calls FUN_02029164 with R0 = base+0xE8 and R1 =
                // base+0x44+0x30 = base+0x74.
                __BLOCK_START_020C1EFC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1EE0, 2, true) + CPUTiming.FetchCycles(0x020C1F00, 5, true);
                ctx.R1 = (uint)(ctx.R4);
                ctx.R0 = (uint)(ctx.R4);
                ctx.R1 = ctx.R1 + 0x44;
                ctx.R0 = ctx.R0 + 0xe8;
                uint v_020C1F04 = (uint)(ctx.R1);
                uint v_020C1F06 = (uint)(0x0000_0030);
                uint sum_020C1F06 = unchecked(v_020C1F04 + v_020C1F06);
                // These flags mirror what the Thumb add sets; the call below does not read them.
                ctx.N = (int)sum_020C1F06 < 0;
                ctx.Z = sum_020C1F06 == 0;
                ctx.C = sum_020C1F06 < v_020C1F04;
                ctx.V = (((v_020C1F04 ^ sum_020C1F06) & (v_020C1F06 ^ sum_020C1F06)) >> 31) != 0;
                ctx.R1 = sum_020C1F06;
                // R14 is set to the call site with bit 0 set, the Thumb return address the callee
                // sees.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
                ctx.R14 = (uint)0x020C1F0B;
                // PushActiveCall and PopActiveCall bracket the direct call with the same call-site
                // address that the resume label below uses.
                Recomp.PushActiveCall(0x020C1F0A);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress after the call, this frame returns at once unless
                // TryResumeAt accepts this call site. When it does, execution carries on at the
                // label, the same place a pending resume on re-entry jumps to.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1F0A)) return;
                __after_call_1F0A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1F00, 6, true);
                // R0 = word at base+R5+4 = base+0x1C8, the pointer tested at entry. R3 takes the
                // word at its +8, which is then called as a code address with R0 = that pointer,
                // R1 = base and R2 = 0.
                ctx.R0 = ctx.R5 + 0x4;
                ctx.R0 = Loads.Word((ctx.R4) + ctx.R0);
                uint v_020C1F10 = (uint)(ctx.R4);
                uint v_020C1F12 = (uint)(0x0000_0000);
                uint sum_020C1F12 = unchecked(v_020C1F10 + v_020C1F12);
                ctx.C = sum_020C1F12 < v_020C1F10;
                ctx.V = (((v_020C1F10 ^ sum_020C1F12) & (v_020C1F12 ^ sum_020C1F12)) >> 31) != 0;
                ctx.R1 = sum_020C1F12;
                ctx.R3 = Loads.Word((ctx.R0) + 0x8);
                uint v_020C1F14 = (uint)(0x0000_0000);
                ctx.N = (int)v_020C1F14 < 0;
                ctx.Z = v_020C1F14 == 0;
                ctx.R2 = v_020C1F14;
                uint v_020C1F16 = (uint)(ctx.R3);
                ctx.R14 = (uint)0x020C1F17;
                // This indirect call finds its target through LookupFunc, and bit 0 of the address
                // is passed to JumpCycles as the Thumb flag. Unlike the direct calls, it is not
                // bracketed by PushActiveCall, though it has its own resume label.
                Scheduler.Cycles += CPUTiming.JumpCycles(v_020C1F16, ((v_020C1F16 & 1U) != 0));
                ctx.R14 = (uint)0x020C1F17;
                Recomp.LookupFunc(v_020C1F16)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1F16)) return;
                __after_call_1F16:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C1F00, 3, true);
                uint v_020C1F18 = (uint)(0x0000_0001);
                ctx.N = (int)v_020C1F18 < 0;
                ctx.Z = v_020C1F18 == 0;
                // After the handler returns, the state halfword at base+0x1C4 becomes 1.
                ctx.R0 = v_020C1F18;
                Memory.Write16(ctx.R4 + ctx.R5, (ushort)(ctx.R0));
                // Epilogue: reloads R1–R7 and the saved LR from the frame in push order, then
                // raises SP by 0x20. R0 is not in the frame, so on this path it leaves holding 1.
                uint __spAddr_020C1F1A = (uint)ctx.R13;
                ctx.R1 = Memory.Read32(__spAddr_020C1F1A + 0);
                ctx.R2 = Memory.Read32(__spAddr_020C1F1A + 4);
                ctx.R3 = Memory.Read32(__spAddr_020C1F1A + 8);
                ctx.R4 = Memory.Read32(__spAddr_020C1F1A + 12);
                ctx.R5 = Memory.Read32(__spAddr_020C1F1A + 16);
                ctx.R6 = Memory.Read32(__spAddr_020C1F1A + 20);
                ctx.R7 = Memory.Read32(__spAddr_020C1F1A + 24);
                uint v_020C1F1A = Memory.Read32(__spAddr_020C1F1A + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__spAddr_020C1F1A, 8, false);
                ctx.R13 = __spAddr_020C1F1A + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(v_020C1F1A, ((v_020C1F1A & 1U) != 0));
                // If the popped address equals __retJump, this is a plain return. Any other
                // address is a branch elsewhere and is checked against this routine's own labels
                // first.
                if ((v_020C1F1A & ~1u) != __retJump)
                {
                    uint v_020C1F1A_target = (uint)(v_020C1F1A & ~1u);
                    // An address that matches a label here continues inside this routine with the
                    // registers just popped, not the ones in use before the pop.
                    switch (v_020C1F1A_target)
                    {
                        case 0x020C1EDC:
                            goto __BLOCK_START_020C1EDC;
                        case 0x020C1EE8:
                            goto __BLOCK_START_020C1EE8;
                        case 0x020C1EFC:
                            goto __BLOCK_START_020C1EFC;
                        case 0x020C1F16:
                            goto __after_call_1F16;
                        case 0x020C1F1C:
                            goto __BLOCK_START_020C1F1C;
                        case 0x020C1F38:
                            goto __BLOCK_START_020C1F38;
                        case 0x020C1F50:
                            goto __after_call_1F50;
                        case 0x020C1F52:
                            goto __BLOCK_START_020C1F52;
                        case 0x020C1F6E:
                            goto __BLOCK_START_020C1F6E;
                        case 0x020C1F8C:
                            goto __BLOCK_START_020C1F8C;
                        case 0x020C1F94:
                            goto __BLOCK_START_020C1F94;
                        case 0x020C1FB6:
                            goto __BLOCK_START_020C1FB6;
                        case 0x020C1FCA:
                            goto __BLOCK_START_020C1FCA;
                        case 0x020C2034:
                            goto __BLOCK_START_020C2034;
                        case 0x020C2040:
                            goto __BLOCK_START_020C2040;
                    }
                    // Unsigned range check: target - 0x020C1ECA < 0x17E covers 0x020C1ECA up to
                    // 0x020C2047, so an address inside this routine that is not a known label
                    // throws JumpError. Example: 0x020C1F00 gives 0x36 and throws, while
                    // 0x02000000 wraps to a huge value and passes on.
                    if (v_020C1F1A_target - 0x020C1ECA < 0x0000_017E)
                    {
                        throw Recomp.JumpError("FUN_020C1EC8", 0x020C1F1A, v_020C1F1A);
                    }
                    // Any address outside that range is entered through IndirectJump. TailJump
                    // then continues with the LR captured before that jump and with this call's
                    // __retJump.
                    uint v_020C1F1A_lr = (uint)ctx.R14;
                    Recomp.IndirectJump(ctx, v_020C1F1A);
                    Recomp.TailJump(ctx, v_020C1F1A_lr, __retJump);
                }
                {
                    // Plain return. CPSR bit 5 (mask 0x20, the Thumb bit) is taken from bit 0 of
                    // the return address.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v_020C1F1A & 1u) << 5), 0xFF);
                    return;
                }
                // State case at 0x020C1F1C. R5 is preset to 4, then FUN_020290F0 is called with R0
                // = base+0xE8 and R1 = base+0x74, the same arguments the 0x020C1EFC case passes to
                // FUN_02029164.
                __BLOCK_START_020C1F1C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1F00, 2, true) + CPUTiming.FetchCycles(0x020C1F20, 6, true);
                ctx.R1 = (uint)(ctx.R4);
                ctx.R0 = (uint)(ctx.R4);
                ctx.R1 = ctx.R1 + 0x44;
                ctx.R0 = ctx.R0 + 0xe8;
                uint v_020C1F24 = (uint)(ctx.R1);
                uint v_020C1F26 = (uint)((uint)(48u));
                uint sum_020C1F26 = unchecked(v_020C1F24 + v_020C1F26);
                ctx.C = sum_020C1F26 < v_020C1F24;
                ctx.V = (((v_020C1F24 ^ sum_020C1F26) & (v_020C1F26 ^ sum_020C1F26)) >> 31) != 0;
                ctx.R1 = sum_020C1F26;
                uint v_020C1F28 = (uint)((uint)(4u));
                ctx.N = (int)v_020C1F28 < 0;
                ctx.Z = v_020C1F28 == 0;
                ctx.R5 = v_020C1F28;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020290F0, false);
                ctx.R14 = (uint)0x020C1F2D;
                Recomp.PushActiveCall(0x020C1F2C);
                Funcs.FUN_020290F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1F2C)) return;
                __after_call_1F2C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1F20, 2, true);
                uint v_020C1F2C = (uint)(ctx.R0);
                ctx.Z = v_020C1F2C == 0;
                // A zero result keeps R5 = 4 and goes straight to the bit test. A nonzero result
                // leads to a call to FUN_020BF3BC with R0 = base, and its result becomes the new
                // R5.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1F38, true);
                    goto __BLOCK_START_020C1F38;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1F20, 3, true);
                uint v_020C1F30 = (uint)(ctx.R4);
                uint v_020C1F32 = (uint)(0x0000_0000);
                uint sum_020C1F32 = unchecked(v_020C1F30 + v_020C1F32);
                ctx.N = (int)sum_020C1F32 < 0;
                ctx.Z = sum_020C1F32 == 0;
                ctx.C = sum_020C1F32 < v_020C1F30;
                ctx.V = (((v_020C1F30 ^ sum_020C1F32) & (v_020C1F32 ^ sum_020C1F32)) >> 31) != 0;
                ctx.R0 = sum_020C1F32;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF3BC, true);
                ctx.R14 = (uint)0x020C1F37;
                Recomp.PushActiveCall(0x020C1F36);
                Funcs.FUN_020BF3BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1F36)) return;
                __after_call_1F36:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1F20, 1, true);
                // R5 is both the bit index tested at 0x020C1F38 and, after subtracting 4, the
                // index into the second jump table.
                ctx.R5 = ctx.R0;
                __BLOCK_START_020C1F38:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C1F20, 4, true) + CPUTiming.FetchCycles(0x020C1F40, 4, true);
                // R6 = 0x72 << 2 = 0x1C8 again. R0 reloads the pointer stored there, and R6 stays
                // 0x1C8 so the cases below can reach base+0x1CC, base+0x1D0 and base+0x1C4 (R6 -
                // 4).
                ctx.R6 = 0x0000_0072;
                uint v_020C1F3A = (uint)(ctx.R6 << 2);
                // C takes the last bit shifted out, which is clear here because 0x72 is small.
                ctx.C = (ctx.R6 & 0x40000000u) != 0;
                ctx.R6 = v_020C1F3A;
                ctx.R0 = Loads.Word((ctx.R4) + ctx.R6);
                ctx.R2 = 0x0000_0001;
                ctx.R1 = Loads.Word((ctx.R0) + 0x4);
                // Builds the mask 1 << (R5 & 0xFF) and tests it against the word at pointer+4.
                // Example: R5 = 4 gives mask 0x10, so bit 4 decides; if that bit is clear, control
                // goes to 0x020C1F52.
                ctx.R2 = Shifter.LSL(ctx.R2, ctx.R5 & 0xFFu);
                uint v_020C1F44 = (uint)(ctx.R1 & ctx.R2);
                ctx.Z = v_020C1F44 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1F52, true);
                    goto __BLOCK_START_020C1F52;
                }
                // With the bit set, the code address at pointer+8 is called with R0 = pointer, R1
                // = base and R2 = R5. The routine then exits without changing the state.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1F40, 4, true);
                ctx.R3 = Loads.Word((ctx.R0) + 0x8);
                ctx.R1 = (uint)(ctx.R4);
                uint v_020C1F4C = (uint)(ctx.R5);
                uint v_020C1F4E = (uint)(0x0000_0000);
                uint sum_020C1F4E = unchecked(v_020C1F4C + v_020C1F4E);
                ctx.N = (int)sum_020C1F4E < 0;
                ctx.Z = sum_020C1F4E == 0;
                ctx.C = sum_020C1F4E < v_020C1F4C;
                ctx.V = (((v_020C1F4C ^ sum_020C1F4E) & (v_020C1F4E ^ sum_020C1F4E)) >> 31) != 0;
                ctx.R2 = sum_020C1F4E;
                uint v_020C1F50 = (uint)(ctx.R3);
                ctx.R14 = (uint)0x020C1F51;
                Scheduler.Cycles += CPUTiming.JumpCycles(v_020C1F50, ((v_020C1F50 & 1U) != 0));
                ctx.R14 = (uint)0x020C1F51;
                Recomp.LookupFunc(v_020C1F50)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1F50)) return;
                // This label is both the after-call resume point and a branch target of every exit
                // switch, so it must stay directly ahead of this epilogue.
                __after_call_1F50:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C1F40, 1, true);
                uint __spAddr_020C1F50 = (uint)ctx.R13;
                ctx.R1 = Memory.Read32(__spAddr_020C1F50 + 0);
                ctx.R2 = Memory.Read32(__spAddr_020C1F50 + 4);
                ctx.R3 = Memory.Read32(__spAddr_020C1F50 + 8);
                ctx.R4 = Memory.Read32(__spAddr_020C1F50 + 12);
                ctx.R5 = Memory.Read32(__spAddr_020C1F50 + 16);
                ctx.R6 = Memory.Read32(__spAddr_020C1F50 + 20);
                ctx.R7 = Memory.Read32(__spAddr_020C1F50 + 24);
                uint v_020C1F50_pc = Memory.Read32(__spAddr_020C1F50 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__spAddr_020C1F50, 8, false);
                ctx.R13 = __spAddr_020C1F50 + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(v_020C1F50_pc, ((v_020C1F50_pc & 1U) != 0));
                // Same exit rules as the epilogue after 0x020C1F1A: a plain return on a match with
                // __retJump, otherwise local labels, then the range check, then IndirectJump.
                if ((v_020C1F50_pc & ~1u) != __retJump)
                {
                    uint v_020C1F50_target = (uint)(v_020C1F50_pc & ~1u);
                    switch (v_020C1F50_target)
                    {
                        case 0x020C1EDC:
                            goto __BLOCK_START_020C1EDC;
                        case 0x020C1EE8:
                            goto __BLOCK_START_020C1EE8;
                        case 0x020C1EFC:
                            goto __BLOCK_START_020C1EFC;
                        case 0x020C1F16:
                            goto __after_call_1F16;
                        case 0x020C1F1C:
                            goto __BLOCK_START_020C1F1C;
                        case 0x020C1F38:
                            goto __BLOCK_START_020C1F38;
                        case 0x020C1F50:
                            goto __after_call_1F50;
                        case 0x020C1F52:
                            goto __BLOCK_START_020C1F52;
                        case 0x020C1F6E:
                            goto __BLOCK_START_020C1F6E;
                        case 0x020C1F8C:
                            goto __BLOCK_START_020C1F8C;
                        case 0x020C1F94:
                            goto __BLOCK_START_020C1F94;
                        case 0x020C1FB6:
                            goto __BLOCK_START_020C1FB6;
                        case 0x020C1FCA:
                            goto __BLOCK_START_020C1FCA;
                        case 0x020C2034:
                            goto __BLOCK_START_020C2034;
                        case 0x020C2040:
                            goto __BLOCK_START_020C2040;
                    }
                    if (v_020C1F50_target - 0x020C1ECA < 0x0000_017E)
                    {
                        throw Recomp.JumpError("FUN_020C1EC8", 0x020C1F50, v_020C1F50_pc);
                    }
                    uint v_020C1F50_lr = (uint)ctx.R14;
                    Recomp.IndirectJump(ctx, v_020C1F50_pc);
                    Recomp.TailJump(ctx, v_020C1F50_lr, __retJump);
                }
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v_020C1F50_pc & 1u) << 5), 0xFF);
                    return;
                }
                // Second range check: R5 - 4 must be 0 to 4 unsigned, so only R5 values 4 to 8
                // reach the table. Smaller values wrap around and exit. Example: R5 = 3 gives
                // 0xFFFFFFFF and exits.
                __BLOCK_START_020C1F52:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1F40, 3, true);
                ctx.R0 = ctx.R5 - 4;
                uint v_020C1F54 = (uint)(ctx.R0);
                uint v_020C1F56 = (uint)(0x0000_0004);
                uint diff_020C1F56 = unchecked(v_020C1F54 - v_020C1F56);
                ctx.N = (int)diff_020C1F56 < 0;
                ctx.Z = diff_020C1F56 == 0;
                ctx.C = v_020C1F54 >= v_020C1F56;
                ctx.V = (((v_020C1F54 ^ v_020C1F56) & (v_020C1F54 ^ diff_020C1F56)) >> 31) != 0;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C2040, true);
                    goto __BLOCK_START_020C2040;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1F40, 4, true) + CPUTiming.FetchCycles(0x020C1F60, 2, true);
                // Table entry k = R5 - 4 is the halfword at 0x020C1F64 + 2k, sign-extended as
                // before. The target is 0x020C1F66 plus that value, and only 0x020C1F6E,
                // 0x020C1F8C and the exit are accepted.
                uint v_020C1F58 = (uint)(ctx.R0);
                uint v_020C1F5A = (uint)(ctx.R0);
                uint sum_020C1F5A = unchecked(v_020C1F58 + v_020C1F5A);
                ctx.V = (((v_020C1F58 ^ sum_020C1F5A) & (v_020C1F5A ^ sum_020C1F5A)) >> 31) != 0;
                ctx.R0 = sum_020C1F5A;
                ctx.R0 = ctx.R0 + 0x020C1F5E;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                ctx.R0 = (uint)(ctx.R0 << 16);
                uint v_020C1F5E = (uint)((int)ctx.R0 >> 16);
                ctx.N = (int)(v_020C1F5E) < 0;
                ctx.Z = v_020C1F5E == 0;
                ctx.C = (ctx.R0 & 0x00008000) != 0;
                ctx.R0 = v_020C1F5E;
                uint v_020C1F62 = (uint)(0x020C1F66 + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(v_020C1F62, true);
                switch (v_020C1F62 & ~1u)
                {
                    case 0x020C1F6E:
                        goto __BLOCK_START_020C1F6E;
                    case 0x020C1F8C:
                        goto __BLOCK_START_020C1F8C;
                    case 0x020C2040:
                        goto __BLOCK_START_020C2040;
                }
                throw Recomp.SwitchError("FUN_020C1EC8", 0x020C1F62, v_020C1F62);
                // Case 0x020C1F6E clears the halfword at base+R6+4 = base+0x1CC. It then calls
                // FUN_01FF9A60 with R0 = base+0xE8, R1 = base+0x1D0 and R2 = 12.
                __BLOCK_START_020C1F6E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1F60, 9, true) + CPUTiming.FetchCycles(0x020C1F80, 2, true);
                ctx.R1 = 0x0000_0000;
                ctx.R0 = ctx.R6 + 0x4;
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)(ctx.R1));
                ctx.R1 = (uint)(ctx.R6);
                ctx.R0 = (uint)(ctx.R4);
                ctx.R1 = ctx.R1 + 0x8;
                ctx.R0 = ctx.R0 + 0xe8;
                uint v_020C1F7A = (uint)(ctx.R4);
                uint v_020C1F7C = (uint)(ctx.R1);
                uint sum_020C1F7C = unchecked(v_020C1F7A + v_020C1F7C);
                ctx.C = sum_020C1F7C < v_020C1F7A;
                ctx.V = (((v_020C1F7A ^ sum_020C1F7C) & (v_020C1F7C ^ sum_020C1F7C)) >> 31) != 0;
                ctx.R1 = sum_020C1F7C;
                uint v_020C1F7E = (uint)(0x0000_000C);
                ctx.N = (int)v_020C1F7E < 0;
                ctx.Z = v_020C1F7E == 0;
                ctx.R2 = v_020C1F7E;
                // This call is charged a flat two cycles instead of going through JumpCycles.
                Scheduler.Cycles += 2L;
                ctx.R14 = (uint)0x020C1F85;
                Recomp.PushActiveCall(0x020C1F84);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1F84)) return;
                __after_call_1F84:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C1F80, 4, true);
                // On return, the state at base+0x1C4 (R6 - 4) is set to 3 and the routine exits.
                ctx.R1 = 0x0000_0003;
                uint v_020C1F86 = (uint)(ctx.R6);
                uint v_020C1F88 = (uint)((uint)(4u));
                uint diff_020C1F88 = unchecked(v_020C1F86 - v_020C1F88);
                ctx.N = (int)diff_020C1F88 < 0;
                ctx.Z = diff_020C1F88 == 0;
                ctx.C = v_020C1F86 >= v_020C1F88;
                ctx.V = (((v_020C1F86 ^ v_020C1F88) & (v_020C1F86 ^ diff_020C1F88)) >> 31) != 0;
                ctx.R0 = diff_020C1F88;
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)(ctx.R1));
                uint __spAddr_020C1F8A = (uint)ctx.R13;
                ctx.R1 = Memory.Read32(__spAddr_020C1F8A + 0);
                ctx.R2 = Memory.Read32(__spAddr_020C1F8A + 4);
                ctx.R3 = Memory.Read32(__spAddr_020C1F8A + 8);
                ctx.R4 = Memory.Read32(__spAddr_020C1F8A + 12);
                ctx.R5 = Memory.Read32(__spAddr_020C1F8A + 16);
                ctx.R6 = Memory.Read32(__spAddr_020C1F8A + 20);
                ctx.R7 = Memory.Read32(__spAddr_020C1F8A + 24);
                uint v_020C1F8A = Memory.Read32(__spAddr_020C1F8A + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__spAddr_020C1F8A, 8, false);
                ctx.R13 = __spAddr_020C1F8A + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(v_020C1F8A, ((v_020C1F8A & 1U) != 0));
                // The 0x020C1F6E case exits through its own copy of the epilogue, and every copy
                // must read the same eight slots the prologue wrote.
                if ((v_020C1F8A & ~1u) != __retJump)
                {
                    uint v_020C1F8A_target = (uint)(v_020C1F8A & ~1u);
                    switch (v_020C1F8A_target)
                    {
                        case 0x020C1EDC:
                            goto __BLOCK_START_020C1EDC;
                        case 0x020C1EE8:
                            goto __BLOCK_START_020C1EE8;
                        case 0x020C1EFC:
                            goto __BLOCK_START_020C1EFC;
                        case 0x020C1F16:
                            goto __after_call_1F16;
                        case 0x020C1F1C:
                            goto __BLOCK_START_020C1F1C;
                        case 0x020C1F38:
                            goto __BLOCK_START_020C1F38;
                        case 0x020C1F50:
                            goto __after_call_1F50;
                        case 0x020C1F52:
                            goto __BLOCK_START_020C1F52;
                        case 0x020C1F6E:
                            goto __BLOCK_START_020C1F6E;
                        case 0x020C1F8C:
                            goto __BLOCK_START_020C1F8C;
                        case 0x020C1F94:
                            goto __BLOCK_START_020C1F94;
                        case 0x020C1FB6:
                            goto __BLOCK_START_020C1FB6;
                        case 0x020C1FCA:
                            goto __BLOCK_START_020C1FCA;
                        case 0x020C2034:
                            goto __BLOCK_START_020C2034;
                        case 0x020C2040:
                            goto __BLOCK_START_020C2040;
                    }
                    if (v_020C1F8A_target - 0x020C1ECA < 0x0000_017E)
                    {
                        throw Recomp.JumpError("FUN_020C1EC8", 0x020C1F8A, v_020C1F8A);
                    }
                    uint v_020C1F8A_lr = (uint)ctx.R14;
                    Recomp.IndirectJump(ctx, v_020C1F8A);
                    Recomp.TailJump(ctx, v_020C1F8A_lr, __retJump);
                }
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v_020C1F8A & 1u) << 5), 0xFF);
                    return;
                }
                // Case 0x020C1F8C sets the state at base+0x1C4 to 2 with no calls and exits. It
                // depends on R6 still being 0x1C8 from 0x020C1F38.
                __BLOCK_START_020C1F8C:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C1F80, 4, true);
                ctx.R1 = 0x0000_0002;
                uint v_020C1F8E = (uint)(ctx.R6);
                uint v_020C1F90 = (uint)((uint)(4u));
                uint diff_020C1F90 = unchecked(v_020C1F8E - v_020C1F90);
                ctx.N = (int)diff_020C1F90 < 0;
                ctx.Z = diff_020C1F90 == 0;
                ctx.C = v_020C1F8E >= v_020C1F90;
                ctx.V = (((v_020C1F8E ^ v_020C1F90) & (v_020C1F8E ^ diff_020C1F90)) >> 31) != 0;
                ctx.R0 = diff_020C1F90;
                Memory.Write16(ctx.R4 + ctx.R0, (ushort)(ctx.R1));
                uint __spAddr_020C1F92 = (uint)ctx.R13;
                ctx.R1 = Memory.Read32(__spAddr_020C1F92 + 0);
                ctx.R2 = Memory.Read32(__spAddr_020C1F92 + 4);
                ctx.R3 = Memory.Read32(__spAddr_020C1F92 + 8);
                ctx.R4 = Memory.Read32(__spAddr_020C1F92 + 12);
                ctx.R5 = Memory.Read32(__spAddr_020C1F92 + 16);
                ctx.R6 = Memory.Read32(__spAddr_020C1F92 + 20);
                ctx.R7 = Memory.Read32(__spAddr_020C1F92 + 24);
                uint v_020C1F92 = Memory.Read32(__spAddr_020C1F92 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__spAddr_020C1F92, 8, false);
                ctx.R13 = __spAddr_020C1F92 + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(v_020C1F92, ((v_020C1F92 & 1U) != 0));
                // A popped address that is not __retJump is again matched against all fifteen
                // local labels before the range check.
                if ((v_020C1F92 & ~1u) != __retJump)
                {
                    uint v_020C1F92_target = (uint)(v_020C1F92 & ~1u);
                    switch (v_020C1F92_target)
                    {
                        case 0x020C1EDC:
                            goto __BLOCK_START_020C1EDC;
                        case 0x020C1EE8:
                            goto __BLOCK_START_020C1EE8;
                        case 0x020C1EFC:
                            goto __BLOCK_START_020C1EFC;
                        case 0x020C1F16:
                            goto __after_call_1F16;
                        case 0x020C1F1C:
                            goto __BLOCK_START_020C1F1C;
                        case 0x020C1F38:
                            goto __BLOCK_START_020C1F38;
                        case 0x020C1F50:
                            goto __after_call_1F50;
                        case 0x020C1F52:
                            goto __BLOCK_START_020C1F52;
                        case 0x020C1F6E:
                            goto __BLOCK_START_020C1F6E;
                        case 0x020C1F8C:
                            goto __BLOCK_START_020C1F8C;
                        case 0x020C1F94:
                            goto __BLOCK_START_020C1F94;
                        case 0x020C1FB6:
                            goto __BLOCK_START_020C1FB6;
                        case 0x020C1FCA:
                            goto __BLOCK_START_020C1FCA;
                        case 0x020C2034:
                            goto __BLOCK_START_020C2034;
                        case 0x020C2040:
                            goto __BLOCK_START_020C2040;
                    }
                    if (v_020C1F92_target - 0x020C1ECA < 0x0000_017E)
                    {
                        throw Recomp.JumpError("FUN_020C1EC8", 0x020C1F92, v_020C1F92);
                    }
                    uint v_020C1F92_lr = (uint)ctx.R14;
                    Recomp.IndirectJump(ctx, v_020C1F92);
                    Recomp.TailJump(ctx, v_020C1F92_lr, __retJump);
                }
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v_020C1F92 & 1u) << 5), 0xFF);
                    return;
                }
                // State case at 0x020C1F94 calls FUN_020BF3BC with R0 = base. Unlike the
                // 0x020C1F1C case, the result is used only as a table index, and R5 keeps 0x1C4.
                __BLOCK_START_020C1F94:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1F80, 3, true);
                uint v_020C1F96 = (uint)(ctx.R4);
                uint v_020C1F98 = (uint)(0x0000_0000);
                uint sum_020C1F98 = unchecked(v_020C1F96 + v_020C1F98);
                ctx.N = (int)sum_020C1F98 < 0;
                ctx.Z = sum_020C1F98 == 0;
                ctx.C = sum_020C1F98 < v_020C1F96;
                ctx.V = (((v_020C1F96 ^ sum_020C1F98) & (v_020C1F98 ^ sum_020C1F98)) >> 31) != 0;
                ctx.R0 = sum_020C1F98;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF3BC, true);
                ctx.R14 = (uint)0x020C1F9B;
                Recomp.PushActiveCall(0x020C1F9A);
                Funcs.FUN_020BF3BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1F9A)) return;
                __after_call_1F9A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1F80, 3, true);
                // The result minus 4 must be 0 to 4 unsigned, or the routine exits. Entry k is
                // then the halfword at 0x020C1FAC + 2k, and the target is 0x020C1FAE plus it.
                ctx.R0 = ctx.R0 - 4;
                uint v_020C1F9C = (uint)(ctx.R0);
                uint v_020C1F9E = (uint)(0x0000_0004);
                uint diff_020C1F9E = unchecked(v_020C1F9C - v_020C1F9E);
                ctx.N = (int)diff_020C1F9E < 0;
                ctx.Z = diff_020C1F9E == 0;
                ctx.C = v_020C1F9C >= v_020C1F9E;
                ctx.V = (((v_020C1F9C ^ v_020C1F9E) & (v_020C1F9C ^ diff_020C1F9E)) >> 31) != 0;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C2040, true);
                    goto __BLOCK_START_020C2040;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1FA0, 6, true);
                uint v_020C1FA0 = (uint)(ctx.R0);
                uint v_020C1FA2 = (uint)(ctx.R0);
                uint sum_020C1FA2 = unchecked(v_020C1FA0 + v_020C1FA2);
                ctx.V = (((v_020C1FA0 ^ sum_020C1FA2) & (v_020C1FA2 ^ sum_020C1FA2)) >> 31) != 0;
                ctx.R0 = sum_020C1FA2;
                ctx.R0 = ctx.R0 + 0x020C1FA6;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                ctx.R0 = (uint)(ctx.R0 << 16);
                uint v_020C1FA6 = (uint)((int)ctx.R0 >> 16);
                ctx.N = (int)(v_020C1FA6) < 0;
                ctx.Z = v_020C1FA6 == 0;
                ctx.C = (ctx.R0 & 0x00008000) != 0;
                ctx.R0 = v_020C1FA6;
                uint v_020C1FAA = (uint)(0x020C1FAE + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(v_020C1FAA, true);
                switch (v_020C1FAA & ~1u)
                {
                    case 0x020C1FB6:
                        goto __BLOCK_START_020C1FB6;
                    case 0x020C1FCA:
                        goto __BLOCK_START_020C1FCA;
                    case 0x020C2040:
                        goto __BLOCK_START_020C2040;
                }
                throw Recomp.SwitchError("FUN_020C1EC8", 0x020C1FAA, v_020C1FAA);
                // Case 0x020C1FB6 calls FUN_020BF1B8 with R0 = base, R1 = base+0x1D0 (R5 + 0xC)
                // and R2 = 1. R6 = 1 is loaded before the call and used after it.
                __BLOCK_START_020C1FB6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1FA0, 5, true) + CPUTiming.FetchCycles(0x020C1FC0, 3, true);
                ctx.R1 = (uint)ctx.R5;
                ctx.R1 = ctx.R1 + 0xc;
                ctx.R0 = (uint)(ctx.R4);
                uint v_020C1FBC = (uint)(ctx.R4);
                uint v_020C1FBE = (uint)(ctx.R1);
                uint sum_020C1FBE = unchecked(v_020C1FBC + v_020C1FBE);
                ctx.C = sum_020C1FBE < v_020C1FBC;
                ctx.V = (((v_020C1FBC ^ sum_020C1FBE) & (v_020C1FBE ^ sum_020C1FBE)) >> 31) != 0;
                ctx.R1 = sum_020C1FBE;
                ctx.R6 = 0x0000_0001;
                uint v_020C1FC2 = (uint)((uint)(1u));
                ctx.N = (int)v_020C1FC2 < 0;
                ctx.Z = v_020C1FC2 == 0;
                ctx.R2 = v_020C1FC2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF1B8, true);
                ctx.R14 = (uint)0x020C1FC7;
                Recomp.PushActiveCall(0x020C1FC6);
                Funcs.FUN_020BF1B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1FC6)) return;
                __after_call_1FC6:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C1FC0, 2, true);
                // Stores R6 = 1 into the state at base+0x1C4, which relies on the callee keeping
                // R6.
                Memory.Write16(ctx.R4 + ctx.R5, (ushort)(ctx.R6));
                uint __spAddr_020C1FC8 = (uint)ctx.R13;
                ctx.R1 = Memory.Read32(__spAddr_020C1FC8 + 0);
                ctx.R2 = Memory.Read32(__spAddr_020C1FC8 + 4);
                ctx.R3 = Memory.Read32(__spAddr_020C1FC8 + 8);
                ctx.R4 = Memory.Read32(__spAddr_020C1FC8 + 12);
                ctx.R5 = Memory.Read32(__spAddr_020C1FC8 + 16);
                ctx.R6 = Memory.Read32(__spAddr_020C1FC8 + 20);
                ctx.R7 = Memory.Read32(__spAddr_020C1FC8 + 24);
                uint v_020C1FC8 = Memory.Read32(__spAddr_020C1FC8 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__spAddr_020C1FC8, 8, false);
                ctx.R13 = __spAddr_020C1FC8 + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(v_020C1FC8, ((v_020C1FC8 & 1U) != 0));
                // This epilogue, like the others, restores R4–R7 from the frame, so the base and
                // offsets held in them end with the routine.
                if ((v_020C1FC8 & ~1u) != __retJump)
                {
                    uint v_020C1FC8_target = (uint)(v_020C1FC8 & ~1u);
                    switch (v_020C1FC8_target)
                    {
                        case 0x020C1EDC:
                            goto __BLOCK_START_020C1EDC;
                        case 0x020C1EE8:
                            goto __BLOCK_START_020C1EE8;
                        case 0x020C1EFC:
                            goto __BLOCK_START_020C1EFC;
                        case 0x020C1F16:
                            goto __after_call_1F16;
                        case 0x020C1F1C:
                            goto __BLOCK_START_020C1F1C;
                        case 0x020C1F38:
                            goto __BLOCK_START_020C1F38;
                        case 0x020C1F50:
                            goto __after_call_1F50;
                        case 0x020C1F52:
                            goto __BLOCK_START_020C1F52;
                        case 0x020C1F6E:
                            goto __BLOCK_START_020C1F6E;
                        case 0x020C1F8C:
                            goto __BLOCK_START_020C1F8C;
                        case 0x020C1F94:
                            goto __BLOCK_START_020C1F94;
                        case 0x020C1FB6:
                            goto __BLOCK_START_020C1FB6;
                        case 0x020C1FCA:
                            goto __BLOCK_START_020C1FCA;
                        case 0x020C2034:
                            goto __BLOCK_START_020C2034;
                        case 0x020C2040:
                            goto __BLOCK_START_020C2040;
                    }
                    if (v_020C1FC8_target - 0x020C1ECA < 0x0000_017E)
                    {
                        throw Recomp.JumpError("FUN_020C1EC8", 0x020C1FC8, v_020C1FC8);
                    }
                    uint v_020C1FC8_lr = (uint)ctx.R14;
                    Recomp.IndirectJump(ctx, v_020C1FC8);
                    Recomp.TailJump(ctx, v_020C1FC8_lr, __retJump);
                }
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v_020C1FC8 & 1u) << 5), 0xFF);
                    return;
                }
                // Case 0x020C1FCA treats the signed halfword at base+0x1CC as a countdown. Any
                // nonzero value, negative included, goes to 0x020C2034 and is decremented; only
                // zero runs the block below.
                __BLOCK_START_020C1FCA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1FC0, 5, true);
                ctx.R0 = (uint)ctx.R5;
                ctx.R0 = ctx.R0 + 0x8;
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                uint v_020C1FD0 = (uint)(ctx.R0);
                ctx.Z = v_020C1FD0 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C2034, true);
                    goto __BLOCK_START_020C2034;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1FC0, 6, true) + CPUTiming.FetchCycles(0x020C1FE0, 1, true);
                // Calls FUN_01FF9A60 with R0 = base+0x1D0, R1 = SP and R2 = 12. SP points at the
                // saved R1–R3 slots, so these 12 bytes are the words the epilogue later restores
                // into R1, R2 and R3.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xc;
                uint v_020C1FD8 = (uint)(ctx.R4);
                uint v_020C1FDA = (uint)(ctx.R0);
                uint sum_020C1FDA = unchecked(v_020C1FD8 + v_020C1FDA);
                ctx.C = sum_020C1FDA < v_020C1FD8;
                ctx.V = (((v_020C1FD8 ^ sum_020C1FDA) & (v_020C1FDA ^ sum_020C1FDA)) >> 31) != 0;
                ctx.R0 = sum_020C1FDA;
                ctx.R1 = ctx.R13;
                uint v_020C1FDE = (uint)(0x0000_000C);
                ctx.N = (int)v_020C1FDE < 0;
                ctx.Z = v_020C1FDE == 0;
                ctx.R2 = v_020C1FDE;
                Scheduler.Cycles += 2L;
                ctx.R14 = (uint)0x020C1FE3;
                Recomp.PushActiveCall(0x020C1FE2);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1FE2)) return;
                __after_call_1FE2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1FE0, 4, true);
                // The constant 0x02121528 is charged as a word load from 0x020C2044. It is passed
                // as R0 to FUN_020BF184, with R1 = 0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C2044);
                ctx.R0 = 0x0212_1528;
                uint v_020C1FE6 = (uint)(0x0000_0000);
                ctx.N = (int)v_020C1FE6 < 0;
                ctx.Z = v_020C1FE6 == 0;
                ctx.R1 = v_020C1FE6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF184, true);
                ctx.R14 = (uint)0x020C1FEB;
                Recomp.PushActiveCall(0x020C1FEA);
                Funcs.FUN_020BF184(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1FEA)) return;
                __after_call_1FEA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1FE0, 11, true) + CPUTiming.FetchCycles(0x020C2000, 15, true);
                // The result R7 supplies two 4-bit fields, bits 0–3 and bits 16–19. For each, 32
                // minus the field is multiplied by the word at base+0x8C and added to the word at
                // SP (low field) or SP+8 (high field). Example: R7 = 0x00030005 and a word of 2
                // add (32-5)*2 = 54 and (32-3)*2 = 58.
                ctx.R7 = ctx.R0;
                ctx.R0 = 0x0000_000F;
                ctx.R0 = ctx.R0 & ctx.R7;
                ctx.R6 = 0x0000_0020;
                ctx.R1 = ctx.R6 - ctx.R0;
                ctx.R0 = (uint)(ctx.R4);
                ctx.R0 = ctx.R0 + 0x8c;
                ctx.R0 = Loads.Word((ctx.R0));
                ctx.R2 = ctx.R1;
                ctx.R3 = Loads.Word((ctx.R13));
                // Products and sums wrap at 32 bits, as they do on the CPU.
                uint prod_020C2000 = unchecked(ctx.R0 * ctx.R2);
                ctx.R2 = prod_020C2000;
                ctx.R1 = ctx.R3 + ctx.R2;
                Memory.Write32((ctx.R13), ctx.R1);
                ctx.R3 = ctx.R7 >> 16;
                ctx.R2 = 0x0000_000F;
                ctx.R2 = ctx.R2 & ctx.R3;
                ctx.R2 = ctx.R6 - ctx.R2;
                uint prod_020C200C = unchecked(ctx.R2 * ctx.R0);
                ctx.R0 = prod_020C200C;
                ctx.R1 = Loads.Word((ctx.R13) + 0x8);
                ctx.R2 = 0x0000_0000;
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32((ctx.R13) + 0x8, ctx.R0);
                // Then FUN_020BF1B8 is called with R0 = base, R1 = SP (the 12 adjusted bytes) and
                // R2 = 0. The 0x020C1FB6 case calls it with R1 = base+0x1D0 and R2 = 1 instead.
                uint v_020C2016 = (uint)(ctx.R4);
                uint v_020C2018 = (uint)(0x0000_0000);
                uint sum_020C2018 = unchecked(v_020C2016 + v_020C2018);
                ctx.N = (int)sum_020C2018 < 0;
                ctx.Z = sum_020C2018 == 0;
                ctx.C = sum_020C2018 < v_020C2016;
                ctx.V = (((v_020C2016 ^ sum_020C2018) & (v_020C2018 ^ sum_020C2018)) >> 31) != 0;
                ctx.R0 = sum_020C2018;
                ctx.R1 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF1B8, true);
                ctx.R14 = (uint)0x020C201F;
                Recomp.PushActiveCall(0x020C201E);
                Funcs.FUN_020BF1B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C201E)) return;
                __after_call_201E:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C2000, 1, true) + CPUTiming.FetchCycles(0x020C2020, 10, true);
                // 0x20 + 0xE0 = 0x100. Bit 4 (mask 0x10) of the word at base+0x100 is cleared, and
                // R6 is rebuilt to the same 0x100 offset for the store.
                ctx.R0 = 0x0000_0020;
                ctx.R0 = ctx.R0 + 0xe0;
                ctx.R1 = Loads.Word((ctx.R4) + ctx.R0);
                ctx.R0 = 0x0000_0010;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R6 = ctx.R6 + 0xe0;
                Memory.Write32(ctx.R4 + ctx.R6, ctx.R1);
                // Reloads the countdown at base+0x1CC (R5 + 8) with 60. The next 60 passes through
                // 0x020C1FCA only decrement it, and the 61st runs this block again.
                ctx.R0 = 0x0000_003C;
                uint v_020C202C = (uint)(ctx.R5);
                uint v_020C202E = (uint)((uint)(8u));
                uint sum_020C202E = unchecked(v_020C202C + v_020C202E);
                ctx.N = (int)sum_020C202E < 0;
                ctx.Z = sum_020C202E == 0;
                ctx.C = sum_020C202E < v_020C202C;
                ctx.V = (((v_020C202C ^ sum_020C202E) & (v_020C202E ^ sum_020C202E)) >> 31) != 0;
                ctx.R5 = sum_020C202E;
                Memory.Write16(ctx.R4 + ctx.R5, (ushort)(ctx.R0));
                // Because R1–R3 come back from the slots changed above, the caller receives the
                // adjusted words in those registers.
                uint __spAddr_020C2032 = (uint)ctx.R13;
                ctx.R1 = Memory.Read32(__spAddr_020C2032 + 0);
                ctx.R2 = Memory.Read32(__spAddr_020C2032 + 4);
                ctx.R3 = Memory.Read32(__spAddr_020C2032 + 8);
                ctx.R4 = Memory.Read32(__spAddr_020C2032 + 12);
                ctx.R5 = Memory.Read32(__spAddr_020C2032 + 16);
                ctx.R6 = Memory.Read32(__spAddr_020C2032 + 20);
                ctx.R7 = Memory.Read32(__spAddr_020C2032 + 24);
                uint v_020C2032 = Memory.Read32(__spAddr_020C2032 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__spAddr_020C2032, 8, false);
                ctx.R13 = __spAddr_020C2032 + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(v_020C2032, ((v_020C2032 & 1U) != 0));
                if ((v_020C2032 & ~1u) != __retJump)
                {
                    uint v_020C2032_target = (uint)(v_020C2032 & ~1u);
                    switch (v_020C2032_target)
                    {
                        case 0x020C1EDC:
                            goto __BLOCK_START_020C1EDC;
                        case 0x020C1EE8:
                            goto __BLOCK_START_020C1EE8;
                        case 0x020C1EFC:
                            goto __BLOCK_START_020C1EFC;
                        case 0x020C1F16:
                            goto __after_call_1F16;
                        case 0x020C1F1C:
                            goto __BLOCK_START_020C1F1C;
                        case 0x020C1F38:
                            goto __BLOCK_START_020C1F38;
                        case 0x020C1F50:
                            goto __after_call_1F50;
                        case 0x020C1F52:
                            goto __BLOCK_START_020C1F52;
                        case 0x020C1F6E:
                            goto __BLOCK_START_020C1F6E;
                        case 0x020C1F8C:
                            goto __BLOCK_START_020C1F8C;
                        case 0x020C1F94:
                            goto __BLOCK_START_020C1F94;
                        case 0x020C1FB6:
                            goto __BLOCK_START_020C1FB6;
                        case 0x020C1FCA:
                            goto __BLOCK_START_020C1FCA;
                        case 0x020C2034:
                            goto __BLOCK_START_020C2034;
                        case 0x020C2040:
                            goto __BLOCK_START_020C2040;
                    }
                    if (v_020C2032_target - 0x020C1ECA < 0x0000_017E)
                    {
                        throw Recomp.JumpError("FUN_020C1EC8", 0x020C2032, v_020C2032);
                    }
                    uint v_020C2032_lr = (uint)ctx.R14;
                    Recomp.IndirectJump(ctx, v_020C2032);
                    Recomp.TailJump(ctx, v_020C2032_lr, __retJump);
                }
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v_020C2032 & 1u) << 5), 0xFF);
                    return;
                }
                // Countdown step: reads the halfword at base+0x1CC, moves R5 to 0x1CC and stores
                // the value minus 1, then falls into the common exit. Example: 60 becomes 59.
                __BLOCK_START_020C2034:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C2020, 6, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x8;
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                ctx.R5 = ctx.R5 + 0x8;
                uint v_020C203C = (uint)(ctx.R0);
                uint diff_020C203C = unchecked(v_020C203C - 1u);
                ctx.N = (int)diff_020C203C < 0;
                ctx.Z = diff_020C203C == 0u;
                ctx.C = v_020C203C >= 1u;
                ctx.V = (((v_020C203C ^ 1u) & (v_020C203C ^ diff_020C203C)) >> 31) != 0;
                ctx.R0 = (uint)(diff_020C203C);
                Memory.Write16(ctx.R4 + ctx.R5, (ushort)(ctx.R0));
                // Common exit, reached by out-of-range states and indexes, by table entries that
                // point here and by the countdown step. It leaves the state halfword untouched.
                __BLOCK_START_020C2040:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C2040, 1, true);
                uint __spAddr_020C2040 = (uint)ctx.R13;
                ctx.R1 = Memory.Read32(__spAddr_020C2040 + 0);
                ctx.R2 = Memory.Read32(__spAddr_020C2040 + 4);
                ctx.R3 = Memory.Read32(__spAddr_020C2040 + 8);
                ctx.R4 = Memory.Read32(__spAddr_020C2040 + 12);
                ctx.R5 = Memory.Read32(__spAddr_020C2040 + 16);
                ctx.R6 = Memory.Read32(__spAddr_020C2040 + 20);
                ctx.R7 = Memory.Read32(__spAddr_020C2040 + 24);
                uint v_020C2040 = Memory.Read32(__spAddr_020C2040 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__spAddr_020C2040, 8, false);
                ctx.R13 = __spAddr_020C2040 + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(v_020C2040, ((v_020C2040 & 1U) != 0));
                if ((v_020C2040 & ~1u) != __retJump)
                {
                    uint v_020C2040_target = (uint)(v_020C2040 & ~1u);
                    switch (v_020C2040_target)
                    {
                        case 0x020C1EDC:
                            goto __BLOCK_START_020C1EDC;
                        case 0x020C1EE8:
                            goto __BLOCK_START_020C1EE8;
                        case 0x020C1EFC:
                            goto __BLOCK_START_020C1EFC;
                        case 0x020C1F16:
                            goto __after_call_1F16;
                        case 0x020C1F1C:
                            goto __BLOCK_START_020C1F1C;
                        case 0x020C1F38:
                            goto __BLOCK_START_020C1F38;
                        case 0x020C1F50:
                            goto __after_call_1F50;
                        case 0x020C1F52:
                            goto __BLOCK_START_020C1F52;
                        case 0x020C1F6E:
                            goto __BLOCK_START_020C1F6E;
                        case 0x020C1F8C:
                            goto __BLOCK_START_020C1F8C;
                        case 0x020C1F94:
                            goto __BLOCK_START_020C1F94;
                        case 0x020C1FB6:
                            goto __BLOCK_START_020C1FB6;
                        case 0x020C1FCA:
                            goto __BLOCK_START_020C1FCA;
                        case 0x020C2034:
                            goto __BLOCK_START_020C2034;
                        case 0x020C2040:
                            goto __BLOCK_START_020C2040;
                    }
                    // A popped 0x020C2040 matches the case above and runs this epilogue again with
                    // the popped registers, so it never reaches this check.
                    if (v_020C2040_target - 0x020C1ECA < 0x0000_017E)
                    {
                        throw Recomp.JumpError("FUN_020C1EC8", 0x020C2040, v_020C2040);
                    }
                    uint v_020C2040_lr = (uint)ctx.R14;
                    Recomp.IndirectJump(ctx, v_020C2040);
                    Recomp.TailJump(ctx, v_020C2040_lr, __retJump);
                }
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v_020C2040 & 1u) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}

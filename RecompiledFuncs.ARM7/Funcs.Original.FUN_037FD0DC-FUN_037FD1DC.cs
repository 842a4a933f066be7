/*
 * Runs a group of ARM7 routines against a shared register context, memory and cycle scheduler.
 * FUN_037FD0DC calls ten routines in a fixed order; one of them, FUN_037FD128, checks a guard word
 * and on first use fills two per-index word tables through FUN_037FD164 for indexes 1, 7 and 8.
 * FUN_037FD1C8 picks the value for an index, through static_1_037FD1E4 for 1, static_1_037FD1EC
 * for 7 and FUN_037FD1DC otherwise, while FUN_037FD1A0 and FUN_037FD1B4 read the two tables back.
 * Each routine charges Scheduler.Cycles, services events once Cycles reaches NextEvent, and
 * returns by checking the target against its entry R14. Resume labels let a routine re-enter just
 * after the call whose return address is pending.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;


public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Saves R3 and R14, calls ten routines in a fixed order with no register setup between
        /// them, then restores both and returns; any values passed between callees are whatever
        /// each leaves in ctx.
        /// </summary>
        public static void FUN_037FD0DC(RecompContext ctx)
        {
            // The integer arguments here and below are the decimal forms of the hex addresses in
            // the label names, e.g. 58708188 is 0x037FD0DC and 58708196 is 0x037FD0E4.
            Recomp.NoteEntry(58708188u);
            // Entry return address with bit 0 cleared; the final return compares against it to
            // tell a plain return from a redirected one.
            uint PushedLRAligned_37FD0DC = ctx.R14 & 0xFFFFFFFEu;
            // On resume, jumps to the label just after the call whose return address is pending,
            // so the callees before it are not run again; each TakePendingResume probes one
            // address.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58708196u)) goto resume_37FD0DC_r0x037FD0E4;
                if (Recomp.TakePendingResume(58708200u)) goto resume_37FD0DC_r0x037FD0E8;
                if (Recomp.TakePendingResume(58708204u)) goto resume_37FD0DC_r0x037FD0EC;
                if (Recomp.TakePendingResume(58708208u)) goto resume_37FD0DC_r0x037FD0F0;
                if (Recomp.TakePendingResume(58708212u)) goto resume_37FD0DC_r0x037FD0F4;
                if (Recomp.TakePendingResume(58708216u)) goto resume_37FD0DC_r0x037FD0F8;
                if (Recomp.TakePendingResume(58708220u)) goto resume_37FD0DC_r0x037FD0FC;
                if (Recomp.TakePendingResume(58708224u)) goto resume_37FD0DC_r0x037FD100;
                if (Recomp.TakePendingResume(58708228u)) goto resume_37FD0DC_r0x037FD104;
                if (Recomp.TakePendingResume(58708232u)) goto resume_37FD0DC_r0x037FD108;
            }
            // Cycles are charged before the event check, so a block whose cost crosses NextEvent
            // runs HandleEvents before its body.
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 58708188u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58708188u);
            {
                // Pushes a two-word frame: R3 at SP-8 and R14 at SP-4, with SP lowered only after
                // both stores; the cycles saved by the sequential access are subtracted.
                uint _addr = (ctx.R13 - 8);
                Memory.Write32(_addr, ctx.R3);
                Memory.Write32(_addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2);
                ctx.R13 -= 8;
            }
            Scheduler.Cycles += 4;
            // Each call sets R14 to the address of the next step and registers it as an active
            // call; after return, an unwind stops here unless that same address is where it should
            // resume.
            ctx.R14 = 58708196u;
            Recomp.PushActiveCall(58708196u);
            Funcs.FUN_037FD110(ctx);
            Recomp.PopActiveCall();
            // Returning here leaves the pushed frame on the stack; a later resume re-enters
            // through the label that follows and pops it normally.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708196u)) return;
            resume_37FD0DC_r0x037FD0E4:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            ctx.R14 = 58708200u;
            Recomp.PushActiveCall(58708200u);
            Funcs.FUN_037FD128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708200u)) return;
            resume_37FD0DC_r0x037FD0E8:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            ctx.R14 = 58708204u;
            Recomp.PushActiveCall(58708204u);
            Funcs.FUN_037FBEFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708204u)) return;
            resume_37FD0DC_r0x037FD0EC:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            ctx.R14 = 58708208u;
            Recomp.PushActiveCall(58708208u);
            Funcs.FUN_037FBC80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708208u)) return;
            resume_37FD0DC_r0x037FD0F0:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            ctx.R14 = 58708212u;
            Recomp.PushActiveCall(58708212u);
            Funcs.FUN_037FD7FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708212u)) return;
            resume_37FD0DC_r0x037FD0F4:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            ctx.R14 = 58708216u;
            Recomp.PushActiveCall(58708216u);
            Funcs.FUN_037FD9F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708216u)) return;
            resume_37FD0DC_r0x037FD0F8:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            ctx.R14 = 58708220u;
            Recomp.PushActiveCall(58708220u);
            Funcs.FUN_037FDC1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708220u)) return;
            resume_37FD0DC_r0x037FD0FC:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            ctx.R14 = 58708224u;
            Recomp.PushActiveCall(58708224u);
            Funcs.FUN_037FC4F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708224u)) return;
            resume_37FD0DC_r0x037FD100:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            ctx.R14 = 58708228u;
            Recomp.PushActiveCall(58708228u);
            Funcs.FUN_037FE610(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708228u)) return;
            resume_37FD0DC_r0x037FD104:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            ctx.R14 = 58708232u;
            Recomp.PushActiveCall(58708232u);
            Funcs.FUN_037FD11C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708232u)) return;
            resume_37FD0DC_r0x037FD108:
            Scheduler.Cycles += 6;
            {
                // Pops R3 and R14 from the frame pushed at entry and raises SP by 8, so the stack
                // is balanced on the normal path.
                uint _addr = ctx.R13;
                ctx.R3 = Memory.Read32(_addr);
                ctx.R14 = Memory.Read32(_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2);
                ctx.R13 += 8;
            }
            {
                // Returns through R14: if its aligned value equals the entry LR the routine just
                // updates CPSR; otherwise a target inside this routine is an error and any other
                // goes through IndirectJump.
                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != PushedLRAligned_37FD0DC)
                {
                    // Unsigned subtraction turns this into a range test: targets 58708190 to
                    // 58708239 give a difference under 50 and throw, while lower targets wrap to
                    // huge values and pass. E.g. 58708200 gives 10 and throws.
                    if ((_target & ~1u) - (58708190) < 50u) throw Recomp.JumpError("FUN_037FD0DC", 58708236, _target);
                    uint _preLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _preLR, PushedLRAligned_37FD0DC);
                }
                // Sets CPSR bit 5, the ARM Thumb state bit, from bit 0 of R14, so an odd return
                // target continues in Thumb and an even one in ARM; the 0xFF mask limits the write
                // to the low byte.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Forwards to the address held in the literal word at 58708248, using R12 so R14 still
        /// holds the caller's return address; if the loaded address equals that return address the
        /// routine just returns.
        /// </summary>
        public static void FUN_037FD110(RecompContext ctx)
        {
            Recomp.NoteEntry(58708240u);
            uint PushedLRAligned_37FD110 = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58708240u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58708240u);
            ctx.R12 = Loads.Word(58708248u);
            {
                uint _target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != PushedLRAligned_37FD110)
                {
                    // Only targets 58708242 to 58708247, inside this short routine, count as a
                    // jump back into itself.
                    if ((_target & ~1u) - (58708242) < 6u) throw Recomp.JumpError("FUN_037FD110", 58708244, _target);
                    uint _preLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _preLR, PushedLRAligned_37FD110);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Same forwarding as FUN_037FD110 but through the literal word at 58708260; FUN_037FD0DC
        /// calls it last.
        /// </summary>
        public static void FUN_037FD11C(RecompContext ctx)
        {
            Recomp.NoteEntry(58708252u);
            uint PushedLRAligned_37FD11C = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58708252u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58708252u);
            ctx.R12 = Loads.Word(58708260u);
            {
                uint _target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != PushedLRAligned_37FD11C)
                {
                    if ((_target & ~1u) - (58708254) < 6u) throw Recomp.JumpError("FUN_037FD11C", 58708256, _target);
                    uint _preLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _preLR, PushedLRAligned_37FD11C);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Reads a guard word whose address is the literal at 58708320; only when it is zero does
        /// it set it to 1 and call FUN_037FD164 for indexes 1, 7 and 8, so later calls only push
        /// and pop.
        /// </summary>
        public static void FUN_037FD128(RecompContext ctx)
        {
            Recomp.NoteEntry(58708264u);
            uint PushedLRAligned_37FD128 = ctx.R14 & 0xFFFFFFFEu;
            // Resume points lie after each of the three FUN_037FD164 calls; the last one is the
            // epilogue itself.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58708296u)) goto resume_37FD128_r0x037FD148;
                if (Recomp.TakePendingResume(58708304u)) goto resume_37FD128_r0x037FD150;
                if (Recomp.TakePendingResume(58708312u)) goto resume_37FD128_r0x037FD158;
            }
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 58708264u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58708264u);
            {
                uint _addr = (ctx.R13 - 8);
                Memory.Write32(_addr, ctx.R3);
                Memory.Write32(_addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2);
                ctx.R13 -= 8;
            }
            // R1 keeps the guard word's address for the store below.
            ctx.R1 = Loads.Word(58708320u);
            ctx.R0 = Loads.Word(ctx.R1);
            {
                // Compare with zero: a nonzero guard branches straight to the epilogue and skips
                // all three calls.
                uint _lhs = ctx.R0;
                uint _rhs = 0u;
                uint _result = _lhs - _rhs;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)(((_lhs ^ _rhs) & (_lhs ^ _result)) & 0x80000000u) != 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto resume_37FD128_r0x037FD158;
            }
            Scheduler.Cycles += 6;
            // The 1 written to the guard is also the first index passed in R0 to FUN_037FD164.
            ctx.R0 = 1u; /* 0x1 */
            // The guard is set before the calls, so any re-entry during them sees a nonzero value
            // and skips the setup.
            Memory.Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += 4;
            ctx.R14 = 58708296u;
            Recomp.PushActiveCall(58708296u);
            Funcs.FUN_037FD164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708296u)) return;
            resume_37FD128_r0x037FD148:
            Scheduler.Cycles += 4;
            // R0 comes back holding FUN_037FD244's result, so each following index is loaded
            // fresh.
            ctx.R0 = 7u; /* 0x7 */
            Scheduler.Cycles += 4;
            ctx.R14 = 58708304u;
            Recomp.PushActiveCall(58708304u);
            Funcs.FUN_037FD164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708304u)) return;
            resume_37FD128_r0x037FD150:
            Scheduler.Cycles += 4;
            ctx.R0 = 8u; /* 0x8 */
            Scheduler.Cycles += 4;
            ctx.R14 = 58708312u;
            Recomp.PushActiveCall(58708312u);
            Funcs.FUN_037FD164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708312u)) return;
// The epilogue sits in a loop: a return target equal to this label's own address, 58708312, pops
// another frame and tries again instead of raising a jump error.
resume_37FD128_r0x037FD158:
            while (true)
            {
            Scheduler.Cycles += 6;
                {
                    uint _addr = ctx.R13;
                    ctx.R3 = Memory.Read32(_addr);
                    ctx.R14 = Memory.Read32(_addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2);
                    ctx.R13 += 8;
                }
            {
                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != PushedLRAligned_37FD128)
                {
                    if ((_target & ~1u) == 58708312u) continue;
                    // Range test covers 58708266 to 58708319, the body of this routine after its
                    // first halfword.
                    if ((_target & ~1u) - (58708266) < 54u) throw Recomp.JumpError("FUN_037FD128", 58708316, _target);
                    uint _preLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _preLR, PushedLRAligned_37FD128);
                }
            }
            break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Fills slot R0 of two word tables: FUN_037FD1C8's result goes to base + index*4 + 3524
        /// and FUN_037FD244's to base + index*4 + 3488. R4 carries the index across both calls and
        /// is saved and restored around them.
        /// </summary>
        public static void FUN_037FD164(RecompContext ctx)
        {
            Recomp.NoteEntry(58708324u);
            uint PushedLRAligned_37FD164 = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58708336u)) goto resume_37FD164_r0x037FD170;
                if (Recomp.TakePendingResume(58708360u)) goto resume_37FD164_r0x037FD188;
            }
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58708324u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58708324u);
            {
                uint _addr = (ctx.R13 - 8);
                Memory.Write32(_addr, ctx.R4);
                Memory.Write32(_addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2);
                ctx.R13 -= 8;
            }
            // Index copied to R4 because FUN_037FD1C8 returns its result in R0, overwriting the
            // argument.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += 4;
            ctx.R14 = 58708336u;
            Recomp.PushActiveCall(58708336u);
            Funcs.FUN_037FD1C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708336u)) return;
resume_37FD164_r0x037FD170:
            Scheduler.Cycles += 12;
            // Base is 49283072 + 1044480 = 50327552; for index 7 the store address is 28 +
            // 50327552 + 3524 = 50331104.
            ctx.R1 = ctx.R4 << 2;
            ctx.R1 = ctx.R1 + 49283072;
            ctx.R1 = ctx.R1 + 1044480;
            Memory.Write32(ctx.R1 + 3524, ctx.R0);
            // R0 is set back to the index for FUN_037FD244, whose result returns in R0.
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4;
            ctx.R14 = 58708360u;
            Recomp.PushActiveCall(58708360u);
            Funcs.FUN_037FD244(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58708360u)) return;
resume_37FD164_r0x037FD188:
            Scheduler.Cycles += 14;
            // Same scaling with offset 3488; the offsets differ by 36, so indexes 0 to 8, as
            // FUN_037FD128 uses, keep these slots below the 3524 table's slots.
            ctx.R1 = ctx.R4 << 2;
            ctx.R1 = ctx.R1 + 49283072;
            ctx.R1 = ctx.R1 + 1044480;
            Memory.Write32(ctx.R1 + 3488, ctx.R0);
            {
                uint _addr = ctx.R13;
                ctx.R4 = Memory.Read32(_addr);
                ctx.R14 = Memory.Read32(_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2);
                ctx.R13 += 8;
            }
            {
                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != PushedLRAligned_37FD164)
                {
                    // Range test covers 58708326 to 58708383, this routine's own body.
                    if ((_target & ~1u) - (58708326) < 58u) throw Recomp.JumpError("FUN_037FD164", 58708380, _target);
                    uint _preLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _preLR, PushedLRAligned_37FD164);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Returns in R0 the word FUN_037FD164 stored at offset 3524 for index R0, which is the
        /// FUN_037FD1C8 result for that index; uses the same address formula.
        /// </summary>
        public static void FUN_037FD1A0(RecompContext ctx)
        {
            Recomp.NoteEntry(58708384u);
            uint PushedLRAligned_37FD1A0 = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 58708384u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58708384u);
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = ctx.R0 + 49283072;
            ctx.R0 = ctx.R0 + 1044480;
            ctx.R0 = Loads.Word(ctx.R0 + 3524);
            {
                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != PushedLRAligned_37FD1A0)
                {
                    if ((_target & ~1u) - (58708386) < 18u) throw Recomp.JumpError("FUN_037FD1A0", 58708400, _target);
                    uint _preLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _preLR, PushedLRAligned_37FD1A0);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Returns in R0 the word FUN_037FD164 stored at offset 3488 for index R0, the FUN_037FD244
        /// result; the address for index 8 is 32 + 50327552 + 3488 = 50331072.
        /// </summary>
        public static void FUN_037FD1B4(RecompContext ctx)
        {
            Recomp.NoteEntry(58708404u);
            uint PushedLRAligned_37FD1B4 = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 58708404u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58708404u);
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = ctx.R0 + 49283072;
            ctx.R0 = ctx.R0 + 1044480;
            ctx.R0 = Loads.Word(ctx.R0 + 3488);
            {
                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != PushedLRAligned_37FD1B4)
                {
                    if ((_target & ~1u) - (58708406) < 18u) throw Recomp.JumpError("FUN_037FD1B4", 58708420, _target);
                    uint _preLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _preLR, PushedLRAligned_37FD1B4);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Picks a value for the index in R0: 1 tail-calls static_1_037FD1E4, 7 tail-calls
        /// static_1_037FD1EC, and any other value is compared with 8 and continues into
        /// FUN_037FD1DC, which reads the Z flag.
        /// </summary>
        public static void FUN_037FD1C8(RecompContext ctx)
        {
            Recomp.NoteEntry(58708424u);
            uint PushedLRAligned_37FD1C8 = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 58708424u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58708424u);
            {
                // Compare with 1 as a subtraction that sets all four flags; only Z decides the
                // branch.
                uint _lhs = ctx.R0;
                uint _rhs = 1u;
                uint _result = _lhs - _rhs;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)(((_lhs ^ _rhs) & (_lhs ^ _result)) & 0x80000000u) != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                // Tail call: the target returns straight to this routine's caller, and TailJump
                // receives the LR from before the call together with the entry LR.
                uint _preLR = ctx.R14;
                Funcs.static_1_037FD1E4(ctx);
                Recomp.TailJump(ctx, _preLR, PushedLRAligned_37FD1C8);
                return;
            }
            Scheduler.Cycles += 4;
            {
                uint _lhs = ctx.R0;
                uint _rhs = 7u;
                uint _result = _lhs - _rhs;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)(((_lhs ^ _rhs) & (_lhs ^ _result)) & 0x80000000u) != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                uint _preLR = ctx.R14;
                Funcs.static_1_037FD1EC(ctx);
                Recomp.TailJump(ctx, _preLR, PushedLRAligned_37FD1C8);
                return;
            }
            Scheduler.Cycles += 2;
            {
                uint _lhs = ctx.R0;
                uint _rhs = 8u;
                uint _result = _lhs - _rhs;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)(((_lhs ^ _rhs) & (_lhs ^ _result)) & 0x80000000u) != 0;
            }
            // No return follows this call: FUN_037FD1DC branches on the flags from the compare
            // with 8, so nothing may change Z between that compare and this call.
            Funcs.FUN_037FD1DC(ctx);
        }

        /// <summary>
        /// Branches on Z left by the caller: when clear, meaning the index was not 8, it tail-calls
        /// FUN_037FD228; when set it loads three literal words, sets R2 to the second minus the
        /// first, sets R0 to the unsigned larger of the third and 58720256, and continues into
        /// FUN_037FD210.
        /// </summary>
        public static void FUN_037FD1DC(RecompContext ctx)
        {
            Recomp.NoteEntry(58708444u);
            uint PushedLRAligned_37FD1DC = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at 58708468 skips the flag test and enters the load sequence
            // directly.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(58708468u))
            {
                Scheduler.Cycles += 2;
                Recomp.NoteBlock(ctx, 58708444u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58708444u);
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 2;
                    Scheduler.Cycles += 4;
                    uint _preLR = ctx.R14;
                    Funcs.FUN_037FD228(ctx);
                    Recomp.TailJump(ctx, _preLR, PushedLRAligned_37FD1DC);
                    return;
                }
            }
            Scheduler.Cycles += 20;
            ctx.R2 = Loads.Word(58708532u);
            ctx.R0 = Loads.Word(58708536u);
            ctx.R1 = Loads.Word(58708540u);
            // R2 = second literal minus first, wrapping around in unsigned arithmetic if the first
            // is larger.
            ctx.R2 = ctx.R0 - ctx.R2;
            // R0 starts at 58720256 and is replaced only when R1 is strictly higher.
            ctx.R0 = 58720256u;
            {
                uint _lhs = ctx.R1;
                uint _rhs = 58720256u;
                uint _result = _lhs - _rhs;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (int)(((_lhs ^ _rhs) & (_lhs ^ _result)) & 0x80000000u) != 0;
            }
            // C set with Z clear is the ARM unsigned-higher condition: R1 = 58720300 gives C=1,
            // Z=0 and R0 becomes 58720300; R1 = 58720256 sets Z and R0 stays 58720256; any smaller
            // R1 clears C.
            if (ctx.C && !ctx.Z)
            {
                ctx.R0 = ctx.R1;
            }
            // FUN_037FD210 receives R0 and R2 as set here, with R1 still holding the third
            // literal.
            Funcs.FUN_037FD210(ctx);
        }

        /// <summary>
        /// Result for index 1: loads the literal word at 58708528 into R0 and returns through R14.
        /// </summary>
        public static void static_1_037FD1E4(RecompContext ctx)
        {
            Recomp.NoteEntry(58708452u);
            uint PushedLRAligned_37FD1E4 = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58708452u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58708452u);
            ctx.R0 = Loads.Word(58708528u);
            {
                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != PushedLRAligned_37FD1E4)
                {
                    if ((_target & ~1u) - (58708454) < 42u) throw Recomp.JumpError("static_1_037FD1E4", 58708456, _target);
                    uint _preLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _preLR, PushedLRAligned_37FD1E4);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Result for index 7: the fixed value 58720256, which is also the value FUN_037FD1DC
        /// starts R0 at before its compare.
        /// </summary>
        public static void static_1_037FD1EC(RecompContext ctx)
        {
            Recomp.NoteEntry(58708460u);
            uint PushedLRAligned_37FD1EC = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 58708460u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58708460u);
            ctx.R0 = 58720256u;
            {
                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != PushedLRAligned_37FD1EC)
                {
                    if ((_target & ~1u) - (58708462) < 34u) throw Recomp.JumpError("static_1_037FD1EC", 58708464, _target);
                    uint _preLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _preLR, PushedLRAligned_37FD1EC);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}

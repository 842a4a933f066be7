/*
 * Runs one step of a small state machine kept in an object whose address arrives in R0, by
 * emulating ARM9 Thumb code at 0x020d6ee8 on a RecompContext. A 4-bit state in bits 10 to 13 of
 * the halfword at offset 172 picks one of seven handlers through a jump table read from emulated
 * memory, and states above 6 return at once. Handlers count calls in the halfword at offset 28,
 * call FUN_020D7C64, FUN_020D80AC and FUN_020D81A8 and test their R0 results, or call a function
 * pointer stored at offset 12. Most handlers end by adding one to the state field. R4 and the
 * return address are pushed on entry and popped at every exit, cycle costs go into
 * Scheduler.Cycles throughout, and labelled resume points let the body be re-entered partway after
 * an unwind or when a popped return address lands inside it.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.Intrinsics;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the object pointer in R0, the stack pointer in R13 and the caller's return address
        /// in R14, and works only through ctx and emulated memory. Registers, flags and CPSR are
        /// left in ctx for the caller.
        /// </summary>
        public static void FUN_020D6EE8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020d6ee8);
            // This is the caller's link with the Thumb bit cleared. At every exit, a popped return
            // address equal to this value counts as an ordinary return, and any other value is
            // dispatched as a jump.
            uint entryWithMode = ctx.R14 & ~1u;

            // A pending resume jumps straight to the matching label and skips the prologue. The
            // later pops read R13 as it stands, so the two words pushed by the earlier entry must
            // still be on the stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020d6efa)) goto resume_0x020d6efa;
                if (Recomp.TakePendingResume(0x020d6f14)) goto resume_0x020d6f14;
                if (Recomp.TakePendingResume(0x020d6f38)) goto resume_0x020d6f38;
                if (Recomp.TakePendingResume(0x020d6f64)) goto resume_0x020d6f64;
                if (Recomp.TakePendingResume(0x020d6f6e)) goto resume_0x020d6f6e;
                if (Recomp.TakePendingResume(0x020d6f82)) goto resume_0x020d6f82;
                if (Recomp.TakePendingResume(0x020d6f86)) goto resume_0x020d6f86;
                if (Recomp.TakePendingResume(0x020d6fa6)) goto resume_0x020d6fa6;
                if (Recomp.TakePendingResume(0x020d6faa)) goto resume_0x020d6faa;
                if (Recomp.TakePendingResume(0x020d6fb2)) goto resume_0x020d6fb2;
                if (Recomp.TakePendingResume(0x020d6fdc)) goto resume_0x020d6fdc;
                if (Recomp.TakePendingResume(0x020d700c)) goto resume_0x020d700c;
                if (Recomp.TakePendingResume(0x020d7022)) goto resume_0x020d7022;
            }

            // Charges the fetch of the prologue and runs due scheduler events before any emulated
            // memory is read or written.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d6ee0, 8, true);
            Recomp.NoteBlock(ctx, 0x020d6ee8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d6ee8);

            // Emulates push {r4, lr}: R4 goes to sp-8 and LR to sp-4, then SP drops by 8. Every
            // exit path reads these two words back from R13 and adds 8.
            uint sp = ctx.R13;
            uint r4save = sp - 8;
            Memory.Write32(r4save, ctx.R4);
            Memory.Write32(r4save + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r4save, 2, true);
            ctx.R13 = sp - 8;
            // R4 holds the object pointer for all handlers, so R0 and R1 are free as scratch.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R0 + 172;
            // R1 keeps the raw state halfword. The bit-0 handler at 0x020d6f64 reads R1 without
            // loading it again.
            ctx.R1 = Loads.Halfword(ctx.R0);
            // Shifting left 18 moves bit 13 to bit 31, and shifting right 28 keeps the old bits 13
            // to 10. For example, halfword 0x0C01 gives a state of 3.
            ctx.R0 = ctx.R1 << 18;
            ctx.R0 = ctx.R0 >> 28;
            uint val_0x020d6ef8 = ctx.R0;
            uint imm_0x020d6ef8 = 6u;
            uint r_0x020d6ef8 = val_0x020d6ef8 - imm_0x020d6ef8;
            ctx.N = (int)r_0x020d6ef8 < 0;
            ctx.Z = r_0x020d6ef8 == 0;
            ctx.C = val_0x020d6ef8 >= imm_0x020d6ef8;
            ctx.V = (int)((val_0x020d6ef8 ^ imm_0x020d6ef8) & (val_0x020d6ef8 ^ r_0x020d6ef8)) < 0;
            // This is an unsigned compare against 6. Carry clear or Z set means the state is 0 to
            // 6 and goes to the jump table. For a state of 6, 6-6 sets Z, so it takes the table; a
            // state of 7 sets C and clears Z, so it exits through 0x020d7022 with nothing changed.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d6efa, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d6ee0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d7022, true);
                goto resume_0x020d7022;
            }
resume_0x020d6efa:;
            // The table entry for a state is the halfword at 0x020d6f06 plus twice the state. For
            // a state of 2, 2+2=4 and the entry is read from 0x020d6f0a. Its value, sign-extended,
            // is added to 0x020d6f08 to form the branch target.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d6ee0, 3, true) + CPUTiming.FetchCycles(0x020d6f00, 3, true);
            { uint sum = ctx.R0 + ctx.R0; ctx.V = (int)((ctx.R0 ^ sum) & (ctx.R0 ^ sum)) < 0; ctx.R0 = sum; }
            ctx.R0 = ctx.R0 + 0x020d6f00u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            { uint r = (uint)((int)ctx.R0 >> 16); ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = (ctx.R0 & 0x8000u) != 0; ctx.R0 = r; }
            // The target is computed from table data in emulated memory, so only the seven
            // addresses below are accepted. Any other value throws SwitchError, which names the
            // branch at 0x020d6f04.
            uint target = 0x020d6f08u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
            switch (target & ~1u)
            {
                case 0x020d6f14: goto resume_0x020d6f14;
                case 0x020d6f38: goto resume_0x020d6f38;
                case 0x020d6f64: goto resume_0x020d6f64;
                case 0x020d6fa6: goto resume_0x020d6fa6;
                case 0x020d6fdc: goto resume_0x020d6fdc;
                case 0x020d700c: goto resume_0x020d700c;
                case 0x020d7022: goto resume_0x020d7022;
                default: throw Recomp.SwitchError("FUN_020D6EE8", 0x020d6f04, target);
            }
// This handler sets the counter halfword at offset 28 to zero, moves to the next state, and
// returns.
resume_0x020d6f14:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020d6f00, 6, true) + CPUTiming.FetchCycles(0x020d6f20, 12, true);
            ctx.R0 = 0;
            Memory.Write16(ctx.R4 + 28, (ushort)ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = Loads.Halfword(ctx.R0);
            // Charges a word read at 0x020d7024 for the mask constant that is loaded next.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d7024);
            // The mask 0xffffc3ff clears bits 10 to 13 (0x3C00), which is the whole state field,
            // and leaves every other bit of the halfword as it was.
            ctx.R0 = 0xffffc3ffu;
            // R4 now points at the state halfword itself for the store. The pop that follows
            // restores the caller's R4, so this change lasts only until the return.
            ctx.R4 = ctx.R4 + 172;
            ctx.R0 = ctx.R0 & ctx.R1;
            // The state is extracted again, increased by one, cut to 16 bits, then to 4 bits by
            // the left shift of 28, and placed back at bit 10 by the right shift of 18. For
            // example, 0x0C01 (state 3) becomes 0x0001 | (4 << 10) = 0x1001. A state of 15 would
            // wrap to 0.
            ctx.R1 = ctx.R1 << 18;
            ctx.R1 = ctx.R1 >> 28;
            { uint sum = ctx.R1 + 1u; ctx.V = (int)((ctx.R1 ^ sum) & (1u ^ sum)) < 0; ctx.R1 = sum; }
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R1 = ctx.R1 << 28;
            // The carry is bit 17, the last bit shifted out by the right shift of 18 that follows.
            ctx.C = (ctx.R1 & 0x20000u) != 0u;
            ctx.R1 = ctx.R1 >> 18;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            // Emulates pop {r4, pc}: R4 and the return address come back from the frame pushed at
            // entry, and SP goes up by 8.
            uint r4save_0x020d6f36 = ctx.R13;
            ctx.R4 = Memory.Read32(r4save_0x020d6f36);
            uint ret_0x020d6f36 = Memory.Read32(r4save_0x020d6f36 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r4save_0x020d6f36, 2, false);
            ctx.R13 = r4save_0x020d6f36 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_0x020d6f36, (ret_0x020d6f36 & 1u) != 0u);
            // A return to the caller skips the switch. Addresses inside this function resume at
            // their label, and other addresses leave through IndirectJump and TailJump.
            if ((ret_0x020d6f36 & ~1u) != entryWithMode) switch (ret_0x020d6f36 & ~1u)
            {
                case 0x020d6efa: goto resume_0x020d6efa;
                case 0x020d6f14: goto resume_0x020d6f14;
                case 0x020d6f38: goto resume_0x020d6f38;
                case 0x020d6f64: goto resume_0x020d6f64;
                case 0x020d6f82: goto resume_0x020d6f82;
                case 0x020d6fa6: goto resume_0x020d6fa6;
                case 0x020d6fdc: goto resume_0x020d6fdc;
                case 0x020d700c: goto resume_0x020d700c;
                case 0x020d7022: goto resume_0x020d7022;
                default:
                    // Subtracting 34434794 (0x020d6eea) with unsigned wrap-around tests the span
                    // from 0x020d6eea to 0x020d7027. For example, 0x020d6f00 gives 22, which is
                    // below 318, so it throws. Addresses below the span wrap to huge values and
                    // fall through to the indirect jump.
                    if ((ret_0x020d6f36 & ~1u) - 34434794u < 318u) throw Recomp.JumpError("FUN_020D6EE8", 0x020d6f36, ret_0x020d6f36);
                    { uint __ret = ctx.R14; Recomp.IndirectJump(ctx, ret_0x020d6f36); Recomp.TailJump(ctx, __ret, entryWithMode); }
                    break;
            }
            // CPSR bit 5, the Thumb state bit, takes bit 0 of the popped return
            // address.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ret_0x020d6f36 & 1u) << 5, 0xff);
            return;
// This handler adds one to the 16-bit counter at offset 28; the store cuts it to 16 bits, so
// 0xFFFF wraps to 0. It then reads the counter back and compares it with 60.
resume_0x020d6f38:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d6f20, 4, true) + CPUTiming.FetchCycles(0x020d6f40, 2, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 28);
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write16(ctx.R4 + 28, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 28);
            uint val_0x020d6f24 = ctx.R0;
            uint imm_0x020d6f24 = 60;
            uint r_0x020d6f24 = val_0x020d6f24 - imm_0x020d6f24;
            ctx.N = (int)r_0x020d6f24 < 0;
            ctx.Z = r_0x020d6f24 == 0;
            ctx.C = val_0x020d6f24 >= imm_0x020d6f24;
            ctx.V = (int)((val_0x020d6f24 ^ imm_0x020d6f24) & (val_0x020d6f24 ^ r_0x020d6f24)) < 0;
            // An unsigned counter of 60 or less exits and keeps the current state. A counter of
            // 61, for example, falls through and moves to the next state.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d7022, true);
                goto resume_0x020d7022;
            }
            // This is the same update to the next state as in the handler at 0x020d6f14, but the
            // counter at offset 28 keeps its value here.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020d6f40, 14, true) + CPUTiming.FetchCycles(0x020d6f60, 2, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d7024);
            ctx.R0 = 0xffffc3ffu;
            ctx.R4 = ctx.R4 + 172;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R1 = ctx.R1 << 18;
            ctx.R1 = ctx.R1 >> 28;
            { uint sum = ctx.R1 + 1u; ctx.V = (int)((ctx.R1 ^ sum) & (1u ^ sum)) < 0; ctx.R1 = sum; }
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R1 = ctx.R1 << 28;
            ctx.C = (ctx.R1 & 0x20000u) != 0u;
            ctx.R1 = ctx.R1 >> 18;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            uint r4save_0x020d6f62 = ctx.R13;
            ctx.R4 = Memory.Read32(r4save_0x020d6f62);
            uint ret_0x020d6f62 = Memory.Read32(r4save_0x020d6f62 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r4save_0x020d6f62, 2, false);
            ctx.R13 = r4save_0x020d6f62 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_0x020d6f62, (ret_0x020d6f62 & 1u) != 0u);
            if ((ret_0x020d6f62 & ~1u) != entryWithMode) switch (ret_0x020d6f62 & ~1u)
            {
                case 0x020d6efa: goto resume_0x020d6efa;
                case 0x020d6f14: goto resume_0x020d6f14;
                case 0x020d6f38: goto resume_0x020d6f38;
                case 0x020d6f64: goto resume_0x020d6f64;
                case 0x020d6f82: goto resume_0x020d6f82;
                case 0x020d6fa6: goto resume_0x020d6fa6;
                case 0x020d6fdc: goto resume_0x020d6fdc;
                case 0x020d700c: goto resume_0x020d700c;
                case 0x020d7022: goto resume_0x020d7022;
                default:
                    if ((ret_0x020d6f62 & ~1u) - 34434794u < 318u) throw Recomp.JumpError("FUN_020D6EE8", 0x020d6f62, ret_0x020d6f62);
                    { uint __ret = ctx.R14; Recomp.IndirectJump(ctx, ret_0x020d6f62); Recomp.TailJump(ctx, __ret, entryWithMode); }
                    break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ret_0x020d6f62 & 1u) << 5, 0xff);
            return;
// Isolates bit 0 of R1 by shifting left 31 and then right 31. R1 is the state halfword loaded at
// entry, or the value restored in ctx on a resume. A clear bit skips ahead to the FUN_020D80AC
// call at 0x020d6f82.
resume_0x020d6f64:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d6f60, 3, true);
            ctx.R0 = ctx.R1 << 31;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R0 = ctx.R0 >> 31;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d6f82, true);
                goto resume_0x020d6f82;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d6f60, 2, true);
            // Charges the branch-and-link to FUN_020D7C64 before the call is made.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d7c64, true);
            // bl 0x020d7c64 -> FUN_020D7C64
            ctx.R14 = 0x020d6f6f;
            // Brackets the call with its resume address. If an unwind is in progress when the call
            // returns and TryResumeAt does not match this address, the function returns at once
            // and leaves its frame on the stack for the resume path.
            Recomp.PushActiveCall(0x020d6f6e);
            Funcs.FUN_020D7C64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d6f6e))
                return;
// Any result other than 7 from FUN_020D7C64 exits with the state and bits unchanged.
resume_0x020d6f6e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d6f60, 2, true);
            uint val_0x020d6f3e = ctx.R0;
            uint imm_0x020d6f3e = 7;
            uint r_0x020d6f3e = val_0x020d6f3e - imm_0x020d6f3e;
            ctx.N = (int)r_0x020d6f3e < 0;
            ctx.Z = r_0x020d6f3e == 0;
            ctx.C = val_0x020d6f3e >= imm_0x020d6f3e;
            ctx.V = (int)((val_0x020d6f3e ^ imm_0x020d6f3e) & (val_0x020d6f3e ^ r_0x020d6f3e)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d7022, true);
                goto resume_0x020d7022;
            }
            // A result of 7 clears only bit 0 of the state halfword (R1 AND NOT 1), leaves the
            // state field unchanged, and returns.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020d6f60, 7, true) + CPUTiming.FetchCycles(0x020d6f80, 1, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 1u;
            { uint sum = ctx.R4 + 172u; ctx.C = sum < ctx.R4; ctx.V = (int)((ctx.R4 ^ sum) & (172u ^ sum)) < 0; ctx.R4 = sum; }
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Memory.Write16(ctx.R4, (ushort)ctx.R1);
            uint r4save_0x020d6f80 = ctx.R13;
            ctx.R4 = Memory.Read32(r4save_0x020d6f80);
            uint ret_0x020d6f80 = Memory.Read32(r4save_0x020d6f80 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r4save_0x020d6f80, 2, false);
            ctx.R13 = r4save_0x020d6f80 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_0x020d6f80, (ret_0x020d6f80 & 1u) != 0u);
            if ((ret_0x020d6f80 & ~1u) != entryWithMode) switch (ret_0x020d6f80 & ~1u)
            {
                case 0x020d6efa: goto resume_0x020d6efa;
                case 0x020d6f14: goto resume_0x020d6f14;
                case 0x020d6f38: goto resume_0x020d6f38;
                case 0x020d6f64: goto resume_0x020d6f64;
                case 0x020d6f82: goto resume_0x020d6f82;
                case 0x020d6fa6: goto resume_0x020d6fa6;
                case 0x020d6fdc: goto resume_0x020d6fdc;
                case 0x020d700c: goto resume_0x020d700c;
                case 0x020d7022: goto resume_0x020d7022;
                default:
                    if ((ret_0x020d6f80 & ~1u) - 34434794u < 318u) throw Recomp.JumpError("FUN_020D6EE8", 0x020d6f80, ret_0x020d6f80);
                    { uint __ret = ctx.R14; Recomp.IndirectJump(ctx, ret_0x020d6f80); Recomp.TailJump(ctx, __ret, entryWithMode); }
                    break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ret_0x020d6f80 & 1u) << 5, 0xff);
            return;
// FUN_020D80AC is called without any check beforehand. After it returns, its R0 is overwritten
// without being tested, and the state moves on in the block at 0x020d6f86.
resume_0x020d6f82:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d6f80, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d80ac, true);
            // bl 0x020d80ac -> FUN_020D80AC
            ctx.R14 = 0x020d6f87;
            Recomp.PushActiveCall(0x020d6f86);
            Funcs.FUN_020D80AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d6f86))
                return;
resume_0x020d6f86:;
            // The state halfword is read from R4+172, so this step relies on R4 still holding the
            // object pointer after FUN_020D80AC.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020d6f80, 13, true) + CPUTiming.FetchCycles(0x020d6fa0, 3, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d7024);
            ctx.R0 = 0xffffc3ffu;
            ctx.R4 = ctx.R4 + 172;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R1 = ctx.R1 << 18;
            ctx.R1 = ctx.R1 >> 28;
            { uint sum = ctx.R1 + 1u; ctx.V = (int)((ctx.R1 ^ sum) & (1u ^ sum)) < 0; ctx.R1 = sum; }
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R1 = ctx.R1 << 28;
            ctx.C = (ctx.R1 & 0x20000u) != 0u;
            ctx.R1 = ctx.R1 >> 18;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            uint r4save_0x020d6fa4 = ctx.R13;
            ctx.R4 = Memory.Read32(r4save_0x020d6fa4);
            uint ret_0x020d6fa4 = Memory.Read32(r4save_0x020d6fa4 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r4save_0x020d6fa4, 2, false);
            ctx.R13 = r4save_0x020d6fa4 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_0x020d6fa4, (ret_0x020d6fa4 & 1u) != 0u);
            if ((ret_0x020d6fa4 & ~1u) != entryWithMode) switch (ret_0x020d6fa4 & ~1u)
            {
                case 0x020d6efa: goto resume_0x020d6efa;
                case 0x020d6f14: goto resume_0x020d6f14;
                case 0x020d6f38: goto resume_0x020d6f38;
                case 0x020d6f64: goto resume_0x020d6f64;
                case 0x020d6f82: goto resume_0x020d6f82;
                case 0x020d6fa6: goto resume_0x020d6fa6;
                case 0x020d6fdc: goto resume_0x020d6fdc;
                case 0x020d700c: goto resume_0x020d700c;
                case 0x020d7022: goto resume_0x020d7022;
                default:
                    if ((ret_0x020d6fa4 & ~1u) - 34434794u < 318u) throw Recomp.JumpError("FUN_020D6EE8", 0x020d6fa4, ret_0x020d6fa4);
                    { uint __ret = ctx.R14; Recomp.IndirectJump(ctx, ret_0x020d6fa4); Recomp.TailJump(ctx, __ret, entryWithMode); }
                    break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ret_0x020d6fa4 & 1u) << 5, 0xff);
            return;
// This handler needs two checks in a row to pass. FUN_020D7C64 must return exactly 1, and then
// FUN_020D81A8 must return a non-zero value. If either check fails, the function exits with
// nothing changed.
resume_0x020d6fa6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d6fa0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d7c64, true);
            // bl 0x020d7c64 -> FUN_020D7C64
            ctx.R14 = 0x020d6fab;
            Recomp.PushActiveCall(0x020d6faa);
            Funcs.FUN_020D7C64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d6faa))
                return;
resume_0x020d6faa:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d6fa0, 2, true);
            // Compares the result of FUN_020D7C64 with 1. Any other value clears Z and exits.
            uint val_0x020d6f62 = ctx.R0;
            uint imm_0x020d6f62 = 1u;
            uint r_0x020d6f62 = val_0x020d6f62 - imm_0x020d6f62;
            ctx.N = (int)r_0x020d6f62 < 0;
            ctx.Z = r_0x020d6f62 == 0;
            ctx.C = val_0x020d6f62 >= imm_0x020d6f62;
            ctx.V = (int)((val_0x020d6f62 ^ imm_0x020d6f62) & (val_0x020d6f62 ^ r_0x020d6f62)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d7022, true);
                goto resume_0x020d7022;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d6fa0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d81a8, true);
            // bl 0x020d81a8 -> FUN_020D81A8
            ctx.R14 = 0x020d6fb3;
            Recomp.PushActiveCall(0x020d6fb2);
            Funcs.FUN_020D81A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d6fb2))
                return;
resume_0x020d6fb2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d6fa0, 2, true);
            // A zero result from FUN_020D81A8 sets Z and exits. Any non-zero result goes on to the
            // update.
            uint val_0x020d6f6a = ctx.R0;
            uint imm_0x020d6f6a = 0u;
            uint r_0x020d6f6a = val_0x020d6f6a - imm_0x020d6f6a;
            ctx.N = (int)r_0x020d6f6a < 0;
            ctx.Z = r_0x020d6f6a == 0;
            ctx.C = val_0x020d6f6a >= imm_0x020d6f6a;
            ctx.V = (int)((val_0x020d6f6a ^ imm_0x020d6f6a) & (val_0x020d6f6a ^ r_0x020d6f6a)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d7022, true);
                goto resume_0x020d7022;
            }
            // This uses the same update to the next state, but the halfword address is built in R0
            // and R4 keeps the object pointer. R4 is still needed to clear the counter at offset
            // 28 after the store.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020d6fa0, 5, true) + CPUTiming.FetchCycles(0x020d6fc0, 14, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d7024);
            ctx.R0 = 0xffffc3ffu;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R1 = ctx.R1 << 18;
            ctx.R1 = ctx.R1 >> 28;
            ctx.R1 = ctx.R1 + 1u;
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R1 = ctx.R1 << 28;
            ctx.R1 = ctx.R1 >> 18;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R4;
            { uint sum = ctx.R0 + 172u; ctx.C = sum < ctx.R0; ctx.V = (int)((ctx.R0 ^ sum) & (172u ^ sum)) < 0; ctx.R0 = sum; }
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // The counter at offset 28 is cleared after the state moves on, so the next counting
            // handler starts from zero.
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Memory.Write16(ctx.R4 + 28, (ushort)ctx.R0);
            uint r4save_0x020d6fda = ctx.R13;
            ctx.R4 = Memory.Read32(r4save_0x020d6fda);
            uint ret_0x020d6fda = Memory.Read32(r4save_0x020d6fda + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r4save_0x020d6fda, 2, false);
            ctx.R13 = r4save_0x020d6fda + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_0x020d6fda, (ret_0x020d6fda & 1u) != 0u);
            if ((ret_0x020d6fda & ~1u) != entryWithMode) switch (ret_0x020d6fda & ~1u)
            {
                case 0x020d6efa: goto resume_0x020d6efa;
                case 0x020d6f14: goto resume_0x020d6f14;
                case 0x020d6f38: goto resume_0x020d6f38;
                case 0x020d6f64: goto resume_0x020d6f64;
                case 0x020d6f82: goto resume_0x020d6f82;
                case 0x020d6fa6: goto resume_0x020d6fa6;
                case 0x020d6fdc: goto resume_0x020d6fdc;
                case 0x020d700c: goto resume_0x020d700c;
                case 0x020d7022: goto resume_0x020d7022;
                default:
                    if ((ret_0x020d6fda & ~1u) - 34434794u < 318u) throw Recomp.JumpError("FUN_020D6EE8", 0x020d6fda, ret_0x020d6fda);
                    { uint __ret = ctx.R14; Recomp.IndirectJump(ctx, ret_0x020d6fda); Recomp.TailJump(ctx, __ret, entryWithMode); }
                    break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ret_0x020d6fda & 1u) << 5, 0xff);
            return;
// This counting handler works like the one at 0x020d6f38, but its limit is 0x4b << 2 = 300.
resume_0x020d6fdc:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d6fc0, 2, true) + CPUTiming.FetchCycles(0x020d6fe0, 6, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 28);
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write16(ctx.R4 + 28, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 28);
            ctx.R0 = 0x4b;
            ctx.R0 = ctx.R0 << 2;
            uint val_0x020d6f8c = ctx.R1;
            uint imm_0x020d6f8c = ctx.R0;
            uint r_0x020d6f8c = val_0x020d6f8c - imm_0x020d6f8c;
            ctx.N = (int)r_0x020d6f8c < 0;
            ctx.Z = r_0x020d6f8c == 0;
            ctx.C = val_0x020d6f8c >= imm_0x020d6f8c;
            ctx.V = (int)((val_0x020d6f8c ^ imm_0x020d6f8c) & (val_0x020d6f8c ^ r_0x020d6f8c)) < 0;
            // A counter of 300 or less exits. A counter of 301 or more moves to the next state and
            // returns.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d7022, true);
                goto resume_0x020d7022;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020d6fe0, 10, true) + CPUTiming.FetchCycles(0x020d7000, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R1 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d7024);
            ctx.R0 = 0xffffc3ffu;
            ctx.R4 = ctx.R4 + 172;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R1 = ctx.R1 << 18;
            ctx.R1 = ctx.R1 >> 28;
            { uint sum = ctx.R1 + 1u; ctx.V = (int)((ctx.R1 ^ sum) & (1u ^ sum)) < 0; ctx.R1 = sum; }
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R1 = ctx.R1 << 28;
            ctx.C = (ctx.R1 & 0x20000u) != 0u;
            ctx.R1 = ctx.R1 >> 18;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            uint r4save_0x020d700a = ctx.R13;
            ctx.R4 = Memory.Read32(r4save_0x020d700a);
            uint ret_0x020d700a = Memory.Read32(r4save_0x020d700a + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r4save_0x020d700a, 2, false);
            ctx.R13 = r4save_0x020d700a + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_0x020d700a, (ret_0x020d700a & 1u) != 0u);
            if ((ret_0x020d700a & ~1u) != entryWithMode) switch (ret_0x020d700a & ~1u)
            {
                case 0x020d6efa: goto resume_0x020d6efa;
                case 0x020d6f14: goto resume_0x020d6f14;
                case 0x020d6f38: goto resume_0x020d6f38;
                case 0x020d6f64: goto resume_0x020d6f64;
                case 0x020d6f82: goto resume_0x020d6f82;
                case 0x020d6fa6: goto resume_0x020d6fa6;
                case 0x020d6fdc: goto resume_0x020d6fdc;
                case 0x020d700c: goto resume_0x020d700c;
                case 0x020d7022: goto resume_0x020d7022;
                default:
                    if ((ret_0x020d700a & ~1u) - 34434794u < 318u) throw Recomp.JumpError("FUN_020D6EE8", 0x020d700a, ret_0x020d700a);
                    { uint __ret = ctx.R14; Recomp.IndirectJump(ctx, ret_0x020d700a); Recomp.TailJump(ctx, __ret, entryWithMode); }
                    break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ret_0x020d700a & 1u) << 5, 0xff);
            return;
// R0 = 0x63 << 4 = 0x630, so this reads the word at R4+0x630. A zero word sets Z and exits without
// calling anything.
resume_0x020d700c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d7000, 5, true);
            ctx.R0 = 0x63;
            ctx.R0 = ctx.R0 << 4;
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
            uint val_0x020d6fb4 = ctx.R1;
            uint imm_0x020d6fb4 = 0u;
            uint r_0x020d6fb4 = val_0x020d6fb4 - imm_0x020d6fb4;
            ctx.N = (int)r_0x020d6fb4 < 0;
            ctx.Z = r_0x020d6fb4 == 0;
            ctx.C = val_0x020d6fb4 >= imm_0x020d6fb4;
            ctx.V = (int)((val_0x020d6fb4 ^ imm_0x020d6fb4) & (val_0x020d6fb4 ^ r_0x020d6fb4)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d7022, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d7000, 5, true) + CPUTiming.FetchCycles(0x020d7020, 1, true);
                // The value 5 is stored at R4+0x62c, which is R0-4. R0 then holds 0x62c.
                ctx.R1 = 5;
                uint val_0x020d7014 = ctx.R0;
                uint imm_0x020d7014 = 4u;
                uint r_0x020d7014 = val_0x020d7014 - imm_0x020d7014;
                ctx.N = (int)r_0x020d7014 < 0;
                ctx.Z = r_0x020d7014 == 0;
                ctx.C = val_0x020d7014 >= imm_0x020d7014;
                ctx.V = (int)((val_0x020d7014 ^ imm_0x020d7014) & (val_0x020d7014 ^ r_0x020d7014)) < 0;
                ctx.R0 = r_0x020d7014;
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
                // The callback address comes from R4+12, and the callback's argument in R0 comes
                // from R4+16.
                ctx.R0 = Loads.Word(ctx.R4 + 16);
                ctx.R1 = Loads.Word(ctx.R4 + 12);
                uint call_0x020d6fb4 = ctx.R1;
                // The link points back to the exit at 0x020d7022 with the Thumb bit set. Bit 0 of
                // the callback address tells the jump-cycle cost which instruction set to charge
                // for.
                ctx.R14 = 0x020d7023;
                Scheduler.Cycles += CPUTiming.JumpCycles(call_0x020d6fb4, (call_0x020d6fb4 & 1u) != 0u);
                ctx.R14 = 0x020d7023;
                // LookupFunc resolves the emulated address to a recompiled function. After the
                // call returns, the unwind check works the same way as for the direct calls.
                Recomp.LookupFunc(call_0x020d6fb4).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d7022))
                    return;
            }
// This is the shared exit. It is reached by falling through, by the branches that keep the state
// unchanged, and by a resume at 0x020d7022.
resume_0x020d7022:;
            uint ret_0x020d6fc4;
            // The do-while(false) gives break a target: when the popped address equals
            // entryWithMode, the switch is skipped and control goes on to the CPSR update.
            do
            {
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020d7020, 1, true);
            uint r4save_0x020d6fc4 = ctx.R13;
            ctx.R4 = Memory.Read32(r4save_0x020d6fc4);
            ret_0x020d6fc4 = Memory.Read32(r4save_0x020d6fc4 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r4save_0x020d6fc4, 2, false);
            ctx.R13 = r4save_0x020d6fc4 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_0x020d6fc4, (ret_0x020d6fc4 & 1u) != 0u);
            if ((ret_0x020d6fc4 & ~1u) == entryWithMode) break;
            switch (ret_0x020d6fc4 & ~1u)
            {
                case 0x020d6efa: goto resume_0x020d6efa;
                case 0x020d6f14: goto resume_0x020d6f14;
                case 0x020d6f38: goto resume_0x020d6f38;
                case 0x020d6f64: goto resume_0x020d6f64;
                case 0x020d6f82: goto resume_0x020d6f82;
                case 0x020d6fa6: goto resume_0x020d6fa6;
                case 0x020d6fdc: goto resume_0x020d6fdc;
                case 0x020d700c: goto resume_0x020d700c;
                case 0x020d7022: goto resume_0x020d7022;
                default:
                    // A bad address found here is reported against 0x020d7022, the address of this
                    // exit's pop.
                    if ((ret_0x020d6fc4 & ~1u) - 34434794u < 318u) throw Recomp.JumpError("FUN_020D6EE8", 0x020d7022, ret_0x020d6fc4);
                    { uint __ret = ctx.R14; Recomp.IndirectJump(ctx, ret_0x020d6fc4); Recomp.TailJump(ctx, __ret, entryWithMode); }
                    break;
            }
            } while (false);
            // Copies bit 0 of the popped address into CPSR bit 5, the Thumb bit, as the other
            // exits do.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ret_0x020d6fc4 & 1u) << 5, 0xff);
            return;

        }
    }
}

/*
 * Emulated ARM9 routines that run on a RecompContext register file and emulated memory, and charge
 * CPU cycles to the Scheduler. FUN_02028064 sets up the object passed in R0 and calls
 * FUN_020280F0. FUN_020280F0 stores two values at offsets 232 and 236 and passes them, with the
 * word at offset 240, to FUN_020012F0. FUN_020280A0 repeats that FUN_020012F0 call using the
 * stored fields, and FUN_0202814C clears bit 0 of the word at offset 4, which FUN_02028064 sets.
 * FUN_020281F0 and FUN_02028204 compute addresses in fixed tables. Each routine with calls can be
 * re-entered at a pending resume address, which skips ahead to the code after the matching call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Initialises the object at R0 and returns the same pointer in R0. R4 holds the object
        /// across the call to FUN_020280F0, so R4 and LR are saved on the stack. The saved return
        /// address is restored at the end and compared with the entry LR to choose between a normal
        /// return and a jump elsewhere.
        /// </summary>
        public static void FUN_02028064(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02028064);
            // This is the expected return address with the Thumb bit cleared; the epilogue
            // compares the popped return address against it.
            uint r = ctx.R14 & ~1u;
            // When an unwind resumes at 0x02028094, the prologue and the call are skipped and
            // execution goes straight to the epilogue, where R4 and the return address are already
            // on the stack.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02028094))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02028060, 7, false) + CPUTiming.FetchCycles(0x02028080, 5, false);
                Recomp.NoteBlock(ctx, 0x02028064);
                // Pending scheduler events are serviced before the body runs, once the cycle count
                // has reached NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02028064);
                uint sp = ctx.R13;
                // Full-descending push: R4 goes 8 bytes below SP and LR goes just above it, then
                // SP is lowered to match.
                uint addr = sp - 8u;
                Memory.Write32(addr, ctx.R4);
                Memory.Write32(addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = sp - 8u;
                ctx.R4 = ctx.R0;
                // The word at offset 4 is reloaded and written back with bit 0 forced to 1 and its
                // other bits kept. Example: 0x10 becomes 0x11, and 0x11 stays 0x11.
                ctx.R1 = Loads.Word(ctx.R4 + 4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202809C);
                // The word at offset 0 is overwritten with the fixed value 0x020FAC24 in the same
                // two-word store.
                ctx.R12 = 0x020FAC24;
                ctx.R1 &= ~1u;
                ctx.R14 = ctx.R1 | 1;
                ctx.R3 = 4096;
                uint addr2 = ctx.R4;
                Memory.Write32(addr2, ctx.R12);
                Memory.Write32(addr2 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, true);
                // R1 = 4096 - 528384 wraps to 0xFFF80000 (-524288 signed) and R2 = 524288, so
                // FUN_020280F0 receives a pair symmetric around zero.
                ctx.R1 = ctx.R3 - 528384;
                ctx.R2 = 524288u;
                // Offset 240 must be written before the call, because FUN_020280F0 reads it back
                // and passes 4096 on to FUN_020012F0.
                Memory.Write32(ctx.R4 + 240, ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020280F0, false);
                // LR is set to the return address and the call is recorded on the active-call
                // stack. If an unwind is still in progress afterwards and cannot resume here, the
                // routine returns without running its epilogue.
                ctx.R14 = 0x02028094;
                Recomp.PushActiveCall(0x02028094);
                Funcs.FUN_020280F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028094)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02028080, 2, false);
            // R0 is set from R4, so the routine returns the object pointer.
            ctx.R0 = ctx.R4;
            uint sp2 = ctx.R13;
            uint addr3 = sp2;
            // Pops R4 and the return address from the two words pushed in the prologue.
            ctx.R4 = Memory.Read32(addr3);
            uint pc = Memory.Read32(addr3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3, 2, false);
            ctx.R13 = sp2 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
            // A popped address that differs from the entry LR is treated as a jump.
            if ((pc & ~1u) != r)
            {
                // Unsigned subtraction turns this into a range test for 0x02028066 up to but not
                // including 0x020280A0. Any address below 0x02028066 wraps to a large value and
                // fails the test. Targets in that range throw; any other target goes through
                // IndirectJump and then TailJump with the saved LR.
                if ((pc & ~1u) - 0x02028066u < 58u) throw Recomp.JumpError(nameof(FUN_02028064), 0x02028098, pc);
                uint saved14 = ctx.R14;
                Recomp.IndirectJump(ctx, pc);
                Recomp.TailJump(ctx, saved14, r);
            }
            // CPSR bit 5 (Thumb state) follows bit 0 of the return address, so the execution state
            // matches the return target.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pc & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Calls FUN_01FF865C on the object address plus 8. It then calls FUN_020012F0 with the
        /// words at offsets 232, 236 and 240, which FUN_020280F0 and FUN_02028064 write; the
        /// routine itself does not set them.
        /// </summary>
        public static void FUN_020280A0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020280A0);
            uint r = ctx.R14 & ~1u;
            // Each resume address is the return address of one of the two calls, so a resumed run
            // continues right after that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020280B4)) goto L_14;
                if (Recomp.TakePendingResume(0x020280E8)) goto L_30;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020280A0, 5, false);
            Recomp.NoteBlock(ctx, 0x020280A0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020280A0);
            uint sp = ctx.R13;
            uint addr = sp - 8u;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = sp - 8u;
            // 16 more bytes are reserved below the saved registers to hold the stack arguments of
            // FUN_020012F0.
            ctx.R13 -= 16u;
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R4 + 8u;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020280B4;
            Recomp.PushActiveCall(0x020280B4);
            Funcs.FUN_01FF865C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020280B4)) return;
        L_14:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020280A0, 3, false) + CPUTiming.FetchCycles(0x020280C0, 8, false) + CPUTiming.FetchCycles(0x020280E0, 2, false);
            // Under the ARM calling convention, SP+0 to SP+12 hold the fifth to eighth arguments:
            // fields 232, 236 and 240, then the object address plus 104. The register arguments
            // are R0 = 0, R1 = 786432, R2 = 0 and R3 = 1048576.
            ctx.R1 = Loads.Word(ctx.R4 + 232);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R4 + 236);
            ctx.R2 = ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R4 + 240);
            ctx.R12 = ctx.R4 + 104;
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            ctx.R1 = 786432;
            ctx.R3 = 1048576;
            Memory.Write32(ctx.R13 + 12, ctx.R12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020012F0, false);
            ctx.R14 = 0x020280E8;
            Recomp.PushActiveCall(0x020280E8);
            Funcs.FUN_020012F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020280E8)) return;
        L_30:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020280E0, 2, false);
            // The argument area is released first, so SP points at the saved R4 again before the
            // pop.
            ctx.R13 += 16u;
            uint sp2 = ctx.R13;
            uint addr2 = sp2;
            ctx.R4 = Memory.Read32(addr2);
            uint pc = Memory.Read32(addr2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
            ctx.R13 = sp2 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
            if ((pc & ~1u) != r)
            {
                // Same range test as the other routines: targets from 0x020280A2 up to but not
                // including 0x020280F0 throw.
                if ((pc & ~1u) - 0x020280A2u < 78u) throw Recomp.JumpError(nameof(FUN_020280A0), 0x020280EC, pc);
                uint saved14 = ctx.R14;
                Recomp.IndirectJump(ctx, pc);
                Recomp.TailJump(ctx, saved14, r);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pc & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Takes the object in R0 and two values in R1 and R2. It stores R2 at offset 236 and R1 at
        /// offset 232, then passes them with offset 240 to FUN_020012F0 in the same layout
        /// FUN_020280A0 uses. R4 to R6 hold the object and both values across the first call, so
        /// they are saved with LR. From FUN_02028064 it receives R1 = 0xFFF80000 and R2 = 524288.
        /// </summary>
        public static void FUN_020280F0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020280F0);
            uint r = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202810C)) goto L_12;
                if (Recomp.TakePendingResume(0x02028144)) goto L_39;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020280E0, 4, false) + CPUTiming.FetchCycles(0x02028100, 3, false);
            Recomp.NoteBlock(ctx, 0x020280F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020280F0);
            uint sp = ctx.R13;
            uint addr = sp - 16u;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R5);
            Memory.Write32(addr + 8, ctx.R6);
            Memory.Write32(addr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
            ctx.R13 = sp - 16u;
            ctx.R13 -= 16u;
            // The arguments are moved into R4 to R6 because those are saved and restored here,
            // which keeps them intact across the call to FUN_01FF865C.
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R1;
            ctx.R4 = ctx.R2;
            ctx.R0 = ctx.R6 + 8u;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0202810C;
            Recomp.PushActiveCall(0x0202810C);
            Funcs.FUN_01FF865C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202810C)) return;
        L_12:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02028100, 5, false) + CPUTiming.FetchCycles(0x02028120, 8, false) + CPUTiming.FetchCycles(0x02028140, 1, false);
            // Both fields are stored only after FUN_01FF865C returns.
            Memory.Write32(ctx.R6 + 236, ctx.R4);
            Memory.Write32(ctx.R6 + 232, ctx.R5);
            // The first stack argument comes straight from R5. The second is reloaded from offset
            // 236, which now equals R4.
            Memory.Write32(ctx.R13, ctx.R5);
            ctx.R1 = Loads.Word(ctx.R6 + 236);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R6 + 240);
            ctx.R2 = ctx.R0;
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            ctx.R12 = ctx.R6 + 104;
            ctx.R1 = 786432;
            ctx.R3 = 1048576;
            Memory.Write32(ctx.R13 + 12, ctx.R12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020012F0, false);
            ctx.R14 = 0x02028144;
            Recomp.PushActiveCall(0x02028144);
            Funcs.FUN_020012F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028144)) return;
        L_39:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02028140, 2, false);
            // Releases the argument area, then pops R4 to R6 and the return address from the four
            // words saved in the prologue.
            ctx.R13 += 16u;
            uint sp2 = ctx.R13;
            uint addr2 = sp2;
            ctx.R4 = Memory.Read32(addr2);
            ctx.R5 = Memory.Read32(addr2 + 4);
            ctx.R6 = Memory.Read32(addr2 + 8);
            uint pc = Memory.Read32(addr2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 4, false);
            ctx.R13 = sp2 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
            if ((pc & ~1u) != r)
            {
                // Targets from 0x020280F2 up to but not including 0x0202814C throw.
                if ((pc & ~1u) - 0x020280F2u < 90u) throw Recomp.JumpError(nameof(FUN_020280F0), 0x02028148, pc);
                uint saved14 = ctx.R14;
                Recomp.IndirectJump(ctx, pc);
                Recomp.TailJump(ctx, saved14, r);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pc & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Sets six words of the table at 0x02128744 and calls helpers on the object address plus
        /// 104 and plus 8. If bit 0 of the word at offset 4 is set, it calls FUN_01FF87E8 and
        /// clears that bit. It then clears bits in the word at 0x02117764 + 252, calls FUN_0201C810
        /// and stores zero at 0x04000454.
        /// </summary>
        public static void FUN_0202814C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202814C);
            uint r = ctx.R14 & ~1u;
            // Besides four call-return addresses, 0x020281B8 is accepted as a resume point; it is
            // the start of the block at L_43.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02028184)) goto L_17;
                if (Recomp.TakePendingResume(0x02028190)) goto L_21;
                if (Recomp.TakePendingResume(0x020281AC)) goto L_31;
                if (Recomp.TakePendingResume(0x020281B8)) goto L_43;
                if (Recomp.TakePendingResume(0x020281CC)) goto L_51;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02028140, 5, false) + CPUTiming.FetchCycles(0x02028160, 8, false) + CPUTiming.FetchCycles(0x02028180, 1, false);
            Recomp.NoteBlock(ctx, 0x0202814C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202814C);
            uint sp = ctx.R13;
            uint addr = sp - 8u;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = sp - 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020281DC);
            ctx.R2 = 0x02128744;
            // R1 = 0x7FFFFFFF, the largest signed 32-bit value, goes to offsets 104, 108 and 112.
            // R3 = 0x80000000, the smallest, goes to offsets 92, 96 and 100.
            ctx.R1 = ~0u >> 1;
            Memory.Write32(ctx.R2 + 104, ctx.R1);
            Memory.Write32(ctx.R2 + 108, ctx.R1);
            Memory.Write32(ctx.R2 + 112, ctx.R1);
            ctx.R3 = ~(~0u >> 1);
            ctx.R4 = ctx.R0;
            Memory.Write32(ctx.R2 + 92, ctx.R3);
            Memory.Write32(ctx.R2 + 96, ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020281E0);
            ctx.R1 = 0x0211776C;
            // FUN_01FF98BC receives the object address plus 104 and 0x0211776C; the next call
            // receives the object address plus 8 and 0x021177B0.
            ctx.R0 = ctx.R4 + 104u;
            Memory.Write32(ctx.R2 + 100, ctx.R3);
            Scheduler.Cycles += 2;
            ctx.R14 = 0x02028184;
            Recomp.PushActiveCall(0x02028184);
            Funcs.FUN_01FF98BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028184)) return;
        L_17:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02028180, 3, false);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020281E4);
            ctx.R1 = 0x021177B0;
            ctx.R0 = ctx.R4 + 8u;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x02028190;
            Recomp.PushActiveCall(0x02028190);
            Funcs.FUN_01FF9898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028190)) return;
        L_21:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02028180, 4, false);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            // Shifting left 31 and then right 31 leaves bit 0 of the word at offset 4 alone in R0,
            // as 0 or 1. N is therefore always false, and C takes bit 30 of the shifted value,
            // which is always zero here. Example: 0x3 gives 1 with Z false; 0x2 gives 0 with Z
            // true.
            ctx.R0 <<= 31;
            uint result = ctx.R0 >> 31;
            ctx.N = ((int)result) < 0;
            ctx.Z = result == 0;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R0 = result;
            // When bit 0 is clear, both the FUN_01FF87E8 call and the clearing of the bit are
            // skipped.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020281B8, false);
                goto L_43;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020281A0, 3, false);
            ctx.R0 = ctx.R4 + 8u;
            ctx.R1 = ctx.R4 + 56u;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020281AC;
            Recomp.PushActiveCall(0x020281AC);
            Funcs.FUN_01FF87E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020281AC)) return;
        L_31:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020281A0, 3, false);
            // The word is reloaded after the call and only bit 0 is cleared, so the bit set by
            // FUN_02028064 is consumed once. Example: 0x11 becomes 0x10.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R0 &= ~1u;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
        L_43:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020281A0, 2, false) + CPUTiming.FetchCycles(0x020281C0, 3, false);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020281E8);
            ctx.R0 = 0x02117764;
            ctx.R1 = Loads.Word(ctx.R0 + 252);
            // Mask 0xF8 clears bits 3 through 7 and keeps the rest. Example: 0xFF becomes 0x07.
            ctx.R1 &= ~0xF8u;
            Memory.Write32(ctx.R0 + 252, ctx.R1);
            // Passing true charges a jump into Thumb state for FUN_0201C810.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C810, true);
            ctx.R14 = 0x020281CC;
            Recomp.PushActiveCall(0x020281CC);
            Funcs.FUN_0201C810(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020281CC)) return;
        L_51:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020281C0, 4, false);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020281EC);
            // A zero word is stored at 0x04000454 after FUN_0201C810 returns and before the
            // registers are popped.
            ctx.R0 = 0x04000454;
            ctx.R1 = 0;
            Memory.Write32(ctx.R0, ctx.R1);
            uint sp2 = ctx.R13;
            uint addr2 = sp2;
            ctx.R4 = Memory.Read32(addr2);
            uint pc = Memory.Read32(addr2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
            ctx.R13 = sp2 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
            if ((pc & ~1u) != r)
            {
                // A return address of 0x020281B8 re-enters the block at L_43 instead of leaving.
                // This check must come before the range test, which would otherwise throw for that
                // address.
                if ((pc & ~1u) == 0x020281B8u) goto L_43;
                // The remaining targets from 0x0202814E up to but not including 0x020281F0 throw.
                if ((pc & ~1u) - 0x0202814Eu < 162u) throw Recomp.JumpError(nameof(FUN_0202814C), 0x020281D8, pc);
                uint saved14 = ctx.R14;
                Recomp.IndirectJump(ctx, pc);
                Recomp.TailJump(ctx, saved14, r);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pc & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Leaf routine that returns in R0 the address of entry R0 in a table of 316-byte entries
        /// at 0x02128DE4; it uses no stack. Example: R0 = 2 gives 0x02128DE4 + 632 = 0x0212905C.
        /// The multiply is unsigned and wraps on overflow.
        /// </summary>
        public static void FUN_020281F0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020281F0);
            uint r = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020281E0, 4, false);
            Recomp.NoteBlock(ctx, 0x020281F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020281F0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02028200);
            ctx.R2 = 0x02128DE4;
            ctx.R1 = 316;
            ctx.R0 = ctx.R1 * ctx.R0 + ctx.R2;
            // Nothing was pushed, so the return target is LR itself.
            uint pc = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
            if ((pc & ~1u) != r)
            {
                // Targets from 0x020281F2 up to but not including 0x02028204 throw.
                if ((pc & ~1u) - 0x020281F2u < 18u) throw Recomp.JumpError(nameof(FUN_020281F0), 0x020281FC, pc);
                uint saved14 = ctx.R14;
                Recomp.IndirectJump(ctx, pc);
                Recomp.TailJump(ctx, saved14, r);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Same pattern as FUN_020281F0, but with 244-byte entries at 0x02128B08. Example: R0 = 1
        /// gives 0x02128B08 + 244 = 0x02128BFC.
        /// </summary>
        public static void FUN_02028204(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02028204);
            uint r = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02028200, 4, false);
            Recomp.NoteBlock(ctx, 0x02028204);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02028204);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02028214);
            ctx.R2 = 0x02128B08;
            ctx.R1 = 244;
            ctx.R0 = ctx.R1 * ctx.R0 + ctx.R2;
            uint pc = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
            if ((pc & ~1u) != r)
            {
                // Targets from 0x02028206 up to but not including 0x02028218 throw.
                if ((pc & ~1u) - 0x02028206u < 18u) throw Recomp.JumpError(nameof(FUN_02028204), 0x02028210, pc);
                uint saved14 = ctx.R14;
                Recomp.IndirectJump(ctx, pc);
                Recomp.TailJump(ctx, saved14, r);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}

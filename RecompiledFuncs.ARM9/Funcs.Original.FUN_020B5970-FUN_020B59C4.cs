/*
 * Runs five ARM9 Thumb routines on a shared register context. Each routine adds the emulated cost
 * of its instructions to the global scheduler's cycle count and services due events at block
 * starts. The three entries at 0x020B5970, 0x020B5974 and 0x020B5978 only return to the address in
 * R14. FUN_020B597C saves R3–R7 and R14 on the emulated stack, writes a fixed word into the object
 * at R0, and hands each nonzero word at offsets 12, 16 and 20 to FUN_020BB804, zeroing it
 * afterwards. It then calls two more routines and returns the object. FUN_020B59C4 drives a fixed
 * sequence of calls on its object using a table reached through offset 24. Every call to another
 * Funcs routine sits between PushActiveCall and PopActiveCall, so a later entry with a pending
 * resume can jump straight to the label after that call.
 */
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>Auto-generated. Function at 0x020B5970.</summary>
        public static void FUN_020B5970(LibRecomp.RecompContext ctx) {
            // Charges one instruction to the 32-byte-aligned fetch window 0x020B5960, which
            // contains 0x020B5970, then models a single branch to R14.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020B5970u);
            // R14 with the Thumb bit cleared; it is used only to decide whether the branch below
            // goes back to the caller or somewhere else.
            uint return_addr = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5960u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B5970u);
            // Events are serviced before the branch, so anything they do sees a cycle count that
            // already includes this instruction.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B5970u); }
            uint target = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0);
            // When the target equals the caller's return address, the method just returns to its
            // C# caller. Otherwise the routine at the target is entered through IndirectJump, and
            // TailJump is given the saved R14 and the return address.
            if ((target & ~1u) != return_addr) {
                uint r14 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, r14, return_addr);
            }
            // Bit 5 of the CPSR is the ARM Thumb state flag. Copying R14's bit 0 into it matches
            // BX, so a return address with bit 0 set leaves the CPU in Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>Auto-generated. Function at 0x020B5974.</summary>
        public static void FUN_020B5974(LibRecomp.RecompContext ctx) {
            // Same single-instruction return as FUN_020B5970; 0x020B5974 also rounds down to the
            // 0x020B5960 fetch window.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020B5974u);
            uint return_addr = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5960u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B5974u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B5974u); }
            uint target = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0);
            if ((target & ~1u) != return_addr) {
                uint r14 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, r14, return_addr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>Auto-generated. Function at 0x020B5978.</summary>
        public static void FUN_020B5978(LibRecomp.RecompContext ctx) {
            // Same single-instruction return again; 0x020B5978 likewise falls in the 0x020B5960
            // fetch window.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020B5978u);
            uint return_addr = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5960u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B5978u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B5978u); }
            uint target = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0);
            if ((target & ~1u) != return_addr) {
                uint r14 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, r14, return_addr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>Auto-generated. Function at 0x020B597C.</summary>
        public static void FUN_020B597C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020B597Cu);
            uint return_addr = ctx.R14 & ~1u;
            // On a resume, control jumps to the label after the call that was active when
            // unwinding began, or to a loop label, and skips the prologue. R13 must therefore
            // already point at this routine's saved frame, and R4–R7 must hold their values from
            // that point.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B598Eu)) goto resume_0x020B598E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B5992u)) goto label_020B5992;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B5996u)) goto label_020B5996;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B59A4u)) goto resume_0x020B59A4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B59A8u)) goto label_020B59A8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B59B4u)) goto resume_0x020B59B4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B59BAu)) goto resume_0x020B59BA;
            }
            // Seven instructions are charged: two in the 0x020B5960 window (at 0x020B597C and
            // 0x020B597E) and five from 0x020B5980 up to the conditional branch.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5960u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5980u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B597Cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B597Cu); }
            uint r13 = ctx.R13;
            // Pushes R3, R4, R5, R6, R7 and R14 as six words in a 24-byte frame below the old R13,
            // with R3 at the lowest address. The pop at the end reads them back in the same order.
            uint addr = r13 - 24;
            NTRModern.ARM9.Memory.Write32(addr, ctx.R3);
            NTRModern.ARM9.Memory.Write32(addr + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(addr + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(addr + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(addr + 20, ctx.R14);
            // The cost reduction SequentialSaving returns for the six-word store run is deducted
            // from the charge already made.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = r13 - 24;
            // R5 holds the object pointer for the rest of the routine. The code relies on callees
            // keeping R4–R7 unchanged, as the ARM calling convention requires.
            ctx.R5 = ctx.R0;
            // The constant below is the literal word at 0x020B59C0, so a word-read cost for that
            // address is charged.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B59C0u);
            ctx.R0 = 0x0210BABCu;
            // Writes that constant into the object's first word before any of its fields are
            // handed off.
            NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12);
            // cmp
            {
                // Compares the word at offset 12 with zero. Only Z is tested afterwards: a zero
                // word skips both the call and the clearing store.
                uint rn = ctx.R0;
                uint shifter_operand = 0u;
                uint result = rn - shifter_operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rn >= shifter_operand;
                ctx.V = (int)((rn ^ shifter_operand) & (rn ^ result)) < 0;
            }
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B5992u, true);
                goto label_020B5992;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5980u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BB804u, true);
            // Return address 0x020B598E with bit 0 set to mark Thumb; FUN_020BB804 receives the
            // nonzero word in R0.
            ctx.R14 = 0x020B598Fu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B598Eu);
            Funcs.FUN_020BB804(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee started an unwind that does not resume here, the method leaves at
            // once. The pushed frame stays on the emulated stack for a later resume to use.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B598Eu)) { return; }
resume_0x020B598E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5980u, 2, true);
            ctx.R0 = 0;
            // Zeroes offset 12 after the call, so a second run of this routine finds it empty and
            // skips the call.
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 12, ctx.R0);
label_020B5992:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5980u, 2, true);
            // R4 is the slot index, starting at 0. R7 holds the zero that is stored into each
            // released slot.
            ctx.R4 = 0;
            ctx.R7 = ctx.R4;
label_020B5996:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5980u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B5996u);
            // The loop head checks for due events on every iteration, not only at routine entry.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B5996u); }
            // Slot address is R5 + 16 + 4*R4, so R4 = 0 reads offset 16 and R4 = 1 reads offset
            // 20.
            ctx.R6 = ctx.R4 << 2;
            ctx.R0 = ctx.R5 + ctx.R6;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16);
            // cmp
            {
                uint rn = ctx.R0;
                uint shifter_operand = 0u;
                uint result = rn - shifter_operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rn >= shifter_operand;
                ctx.V = (int)((rn ^ shifter_operand) & (rn ^ result)) < 0;
            }
            // An empty slot skips the call and the store and goes straight to the index update.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B59A8u, true);
                goto label_020B59A8;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B59A0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020BB804u, true);
            ctx.R14 = 0x020B59A5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B59A4u);
            Funcs.FUN_020BB804(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B59A4u)) { return; }
resume_0x020B59A4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B59A0u, 2, true);
            // Recomputes the slot address because the call replaced R0, then stores R7 (zero) into
            // the slot.
            ctx.R0 = ctx.R5 + ctx.R6;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 16, ctx.R7);
label_020B59A8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B59A0u, 3, true);
            // Only N and V are computed, and N != V means signed less-than. The loop repeats while
            // R4 < 2: R4 = 1 loops back, and R4 = 2 falls through after two slots.
            ctx.R4 = ctx.R4 + 1;
            // cmp
            {
                uint rn = ctx.R4;
                uint shifter_operand = 2u;
                uint result = rn - shifter_operand;
                ctx.N = (int)result < 0;
                ctx.V = (int)((rn ^ shifter_operand) & (rn ^ result)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B5996u, true);
                    goto label_020B5996;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B59A0u, 3, true);
            // add_w_cpsr_cvnz
            {
                // Passes the object in R0 to FUN_020CF3B4. The add of zero sets N, Z, C and V like
                // a flag-setting move.
                uint rn = ctx.R5;
                uint shifter_operand = 0u;
                uint result = rn + shifter_operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CF3B4u, true);
            ctx.R14 = 0x020B59B5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B59B4u);
            Funcs.FUN_020CF3B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B59B4u)) { return; }
resume_0x020B59B4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B59A0u, 3, true);
            // add_w_cpsr_cvnz
            {
                // Reloads R0 from R5 because FUN_020CF3B4 may have replaced it, then calls
                // FUN_0205799C with the object.
                uint rn = ctx.R5;
                uint shifter_operand = 0u;
                uint result = rn + shifter_operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x020B59BBu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B59BAu);
            Funcs.FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B59BAu)) { return; }
resume_0x020B59BA:
            ;
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B59A0u, 2, true);
            // add_w_cpsr_cvnz
            {
                // Puts the object pointer back in R0, so it is this routine's result; the pop
                // below leaves R0 alone.
                uint rn = ctx.R5;
                uint shifter_operand = 0u;
                uint result = rn + shifter_operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                ctx.R0 = result;
            }
            // pop
            {
                uint sp = ctx.R13;
                // Restores R3–R7 and the saved R14 from the frame in push order, then releases the
                // 24 bytes.
                uint read_addr = sp;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(read_addr);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(read_addr + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(read_addr + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(read_addr + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(read_addr + 16);
                uint target = NTRModern.ARM9.Memory.Read32(read_addr + 20);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(read_addr, 6, false);
                ctx.R13 = sp + 24;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0);
                // A popped address other than the caller's is handled in order. A known loop or
                // branch label resumes inside this method; any other address in
                // 0x020B597E–0x020B59C3 throws; anything else is entered through IndirectJump.
                if ((target & ~1u) != return_addr) {
                    switch ((target & ~1u)) {
                        case 0x020B5992: goto label_020B5992;
                        case 0x020B5996: goto label_020B5996;
                        case 0x020B59A8: goto label_020B59A8;
                    }
                    // The unsigned subtraction lets one compare cover both bounds. For 0x020B59A0
                    // it gives 0x22, which is below 70, so it throws; for 0x020B5970 it wraps to
                    // 0xFFFFFFF2 and does not.
                    if ((target & ~1u) - 0x020B597Eu < 70u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B597C", 0x020B59BCu, target);
                    }
                    uint r14 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, r14, return_addr);
                }
                // The Thumb flag follows bit 0 of the popped address rather than R14.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((target & 1u) << 5), 0xFF);
            }
        }

        /// <summary>Auto-generated. Function at 0x020B59C4.</summary>
        public static void FUN_020B59C4(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020B59C4u);
            uint return_addr = ctx.R14 & ~1u;
            // Same resume rule as FUN_020B597C: the prologue is skipped, so the frame and R4–R7
            // must already be in place. Of these targets, only 0x020B59EE is a loop label rather
            // than a point after a call.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B59D0u)) goto resume_0x020B59D0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B59D8u)) goto resume_0x020B59D8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B59E0u)) goto resume_0x020B59E0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B59EAu)) goto resume_0x020B59EA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B59EEu)) goto label_020B59EE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B59F6u)) goto resume_0x020B59F6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B5A06u)) goto resume_0x020B5A06;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B5A0Eu)) goto resume_0x020B5A0E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B5A14u)) goto resume_0x020B5A14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B5A20u)) goto resume_0x020B5A20;
            }
            // Six instructions are charged, all in the 0x020B59C0 fetch window.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B59C0u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B59C4u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B59C4u); }
            uint r13 = ctx.R13;
            // Same 24-byte push of R3–R7 and R14 as FUN_020B597C, with R3 at the lowest address.
            uint addr = r13 - 24;
            NTRModern.ARM9.Memory.Write32(addr, ctx.R3);
            NTRModern.ARM9.Memory.Write32(addr + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(addr + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(addr + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(addr + 20, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = r13 - 24;
            // add_w_cpsr_cv
            {
                // Copies the object from R0 into R5. Only C and V are set here; N and Z come from
                // the movs below.
                uint rn = ctx.R0;
                uint shifter_operand = 0u;
                uint result = rn + shifter_operand;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                ctx.R5 = result;
            }
            // The first FUN_020D0918 call gets the object in R0 and 0 in R1. R4 = 0 is the table
            // offset used next.
            ctx.R1 = 0;
            // movs
            {
                uint shifter_operand = 0u;
                uint result = shifter_operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R4 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0918u, true);
            ctx.R14 = 0x020B59D1u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B59D0u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B59D0u)) { return; }
resume_0x020B59D0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B59C0u, 4, true);
            // The word at offset 24 points to a table, and R1 gets the signed 16-bit value at
            // table offset R4. R0 is not reloaded, so FUN_020CFDA4 receives whatever FUN_020D0918
            // left in R0.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24);
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CFDA4u, true);
            ctx.R14 = 0x020B59D9u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B59D8u);
            Funcs.FUN_020CFDA4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B59D8u)) { return; }
resume_0x020B59D8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B59C0u, 4, true);
            // add_w_cpsr_cv
            {
                // Repeats the pair with index 1: FUN_020D0918 gets the object and 1.
                uint rn = ctx.R5;
                uint shifter_operand = 0u;
                uint result = rn + shifter_operand;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                ctx.R0 = result;
            }
            // movs
            {
                uint shifter_operand = 1u;
                uint result = shifter_operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0918u, true);
            ctx.R14 = 0x020B59E1u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B59E0u);
            Funcs.FUN_020D0918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B59E0u)) { return; }
resume_0x020B59E0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B59E0u, 5, true);
            // Reads the signed halfword at table offset 2, with R4 set to 2 before the load. It
            // again passes the R0 left by FUN_020D0918 on to FUN_020CFDA4.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24);
            // movs
            {
                uint shifter_operand = 2u;
                uint result = shifter_operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R4 = result;
            }
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CFDA4u, true);
            ctx.R14 = 0x020B59EBu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B59EAu);
            Funcs.FUN_020CFDA4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B59EAu)) { return; }
resume_0x020B59EA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B59E0u, 2, true);
            // R7 = 1 is the fixed R1 argument for FUN_020D0028, and R6 = 14 is the record stride.
            // The loop starts with R4 = 2 from the previous step.
            ctx.R7 = 1;
            ctx.R6 = 14;
label_020B59EE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B59E0u, 4, true);
            // Event check at the loop head, once per iteration.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B59EEu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B59EEu); }
            // Each iteration first calls FUN_020D0924 with the object and the index R4.
            ctx.R0 = ctx.R5;
            // add_w_cpsr_cvnz
            {
                uint rn = ctx.R4;
                uint shifter_operand = 0u;
                uint result = rn + shifter_operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0924u, true);
            ctx.R14 = 0x020B59F7u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B59F6u);
            Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B59F6u)) { return; }
resume_0x020B59F6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B59E0u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5A00u, 3, true);
            // Builds the FUN_020CFF2C arguments: R3 = table + 4, R2 = 14 * (R4 - 2) and R1 = R3 +
            // R2. For R4 = 2, 3 and 4 the record offsets are 4, 18 and 32. R0 is whatever
            // FUN_020D0924 returned.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24);
            ctx.R3 = ctx.R1 + 4;
            ctx.R1 = ctx.R4 - 2;
            ctx.R2 = ctx.R1;
            // mul
            {
                // Only R2 receives the product; no flags are updated.
                uint rm = ctx.R6;
                uint rs = ctx.R2;
                uint result = rm * rs;
                ctx.R2 = result;
            }
            // add_w_cpsr_cvnz
            {
                uint rn = ctx.R3;
                uint shifter_operand = ctx.R2;
                uint result = rn + shifter_operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CFF2Cu, true);
            ctx.R14 = 0x020B5A07u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B5A06u);
            Funcs.FUN_020CFF2C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B5A06u)) { return; }
resume_0x020B5A06:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5A00u, 4, true);
            // Calls FUN_020D0924 again with the same object and index. Whatever it leaves in R0 is
            // passed to FUN_020D0028 along with R1 = 1.
            ctx.R0 = ctx.R5;
            // add_w_cpsr_cvnz
            {
                uint rn = ctx.R4;
                uint shifter_operand = 0u;
                uint result = rn + shifter_operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0924u, true);
            ctx.R14 = 0x020B5A0Fu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B5A0Eu);
            Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B5A0Eu)) { return; }
resume_0x020B5A0E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5A00u, 3, true);
            // add_w_cpsr_cvnz
            {
                uint rn = ctx.R7;
                uint shifter_operand = 0u;
                uint result = rn + shifter_operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D0028u, true);
            ctx.R14 = 0x020B5A15u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B5A14u);
            Funcs.FUN_020D0028(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B5A14u)) { return; }
resume_0x020B5A14:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5A00u, 3, true);
            // Z set or N != V means signed less-or-equal. The loop repeats while R4 <= 4, so the
            // body runs for R4 = 2, 3 and 4: three times.
            ctx.R4 = ctx.R4 + 1;
            // cmp
            {
                uint rn = ctx.R4;
                uint shifter_operand = 4u;
                uint result = rn - shifter_operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.V = (int)((rn ^ shifter_operand) & (rn ^ result)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B59EEu, true);
                    goto label_020B59EE;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5A00u, 3, true);
            // add_w_cpsr_cvnz
            {
                // After the loop, the object goes to FUN_020D093C. R0 is not set again, so that
                // call's R0 becomes this routine's result.
                uint rn = ctx.R5;
                uint shifter_operand = 0u;
                uint result = rn + shifter_operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < rn;
                ctx.V = (int)((rn ^ result) & (shifter_operand ^ result)) < 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D093Cu, true);
            ctx.R14 = 0x020B5A21u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B5A20u);
            Funcs.FUN_020D093C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B5A20u)) { return; }
resume_0x020B5A20:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B5A20u, 1, true);
            // pop
            {
                uint sp = ctx.R13;
                // Restores R3–R7 and the saved R14 from the frame and releases its 24 bytes.
                uint read_addr = sp;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(read_addr);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(read_addr + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(read_addr + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(read_addr + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(read_addr + 16);
                uint target = NTRModern.ARM9.Memory.Read32(read_addr + 20);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(read_addr, 6, false);
                ctx.R13 = sp + 24;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0);
                // The only internal target is the loop head 0x020B59EE. Other addresses in
                // 0x020B59C6–0x020B5A21 throw, and the rest go through IndirectJump.
                if ((target & ~1u) != return_addr) {
                    if ((target & ~1u) == 0x020B59EEu) {
                        goto label_020B59EE;
                    }
                    // Example: 0x020B5A20 - 0x020B59C6 = 0x5A (90), which is below 92, so it
                    // throws; 0x020B5A24 gives 94 and is dispatched instead.
                    if ((target & ~1u) - 0x020B59C6u < 92u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B59C4", 0x020B5A20u, target);
                    }
                    uint r14 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, r14, return_addr);
                }
                // The Thumb flag is taken from bit 0 of the popped address.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((target & 1u) << 5), 0xFF);
            }
        }
    }
}

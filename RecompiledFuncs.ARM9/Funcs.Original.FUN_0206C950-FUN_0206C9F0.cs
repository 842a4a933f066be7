/*
 * Four emulated ARM9 Thumb routines, each running on a RecompContext that holds the guest
 * registers and flags. They read and write guest memory through Memory and Loads and add each
 * block's time to Scheduler.Cycles. Each method pushes registers onto the guest stack at R13, runs
 * its body, and then pops those registers and the return address; it calls other routines either
 * directly through Funcs or through Recomp.LookupFunc on an address loaded from memory. After each
 * call the method returns early if Recomp.IsUnwinding is set and Recomp.TryResumeAt declines that
 * call site. When a resume is pending, the method jumps straight to the label picked by
 * Recomp.TakePendingResume and skips its prologue.
 */
namespace RecompiledFuncs.ARM9;

using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes an object pointer in R0 and returns it in R0. If the word at offset 0x24 is
        /// nonzero, it calls FUN_02026998 with R0 = ~0x1B and then FUN_02026E04, and writes 0x1C
        /// and 1 into the first two words at the address that call returns. If FUN_02026998
        /// returned nonzero, it then calls FUN_0206C8DC with that result and the 0x24 word. The
        /// same sequence runs for offset 0x28, and the word at the address stored at offset 8 is
        /// cleared.
        /// </summary>
        public static void FUN_0206C950(RecompContext ctx) {
            Recomp.NoteEntry(0x206C950u);
            // nextPc is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped return address with it to tell a plain return from any other
            // jump.
            uint nextPc = ctx.R14 & ~1u;
            // The first TakePendingResume check that accepts its address sends execution to the
            // label just after that call site. This skips the prologue, so R13 and R4 must already
            // hold the values the earlier entry set up.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x206C966u)) goto resume_0x0206C966;
                if (Recomp.TakePendingResume(0x206C96Cu)) goto resume_0x0206C96C;
                if (Recomp.TakePendingResume(0x206C980u)) goto resume_0x0206C980;
                if (Recomp.TakePendingResume(0x206C98Eu)) goto resume_0x0206C98E;
                if (Recomp.TakePendingResume(0x206C994u)) goto resume_0x0206C994;
                if (Recomp.TakePendingResume(0x206C9A8u)) goto resume_0x0206C9A8;
            }
            // Adds the fetch cost of the first block, then lets the scheduler run any due events
            // before guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C940u, 7, true);
            Recomp.NoteBlock(ctx, 0x206C950u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206C950u);
            {
                // Emulates a push of R3, R4, R5 and R14 in register order from R13-0x10 upward,
                // and lowers R13 only after all four writes. For example, R13 = 0x2380000 puts R3
                // at 0x237FFF0 and the return address at 0x237FFFC.
                uint __sp = ctx.R13;
                uint __sb = __sp - 0x10u;
                Memory.Write32(__sb + 0x00u, ctx.R3);
                Memory.Write32(__sb + 0x04u, ctx.R4);
                Memory.Write32(__sb + 0x08u, ctx.R5);
                Memory.Write32(__sb + 0x0Cu, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sb, 4, true);
                ctx.R13 = __sp - 0x10u;
            }
            // R4 keeps the incoming object pointer for the rest of the method; the field reads
            // below and the returned R0 rely on the called routines leaving R4 as it is.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206C9B4u);
            // The constant 0x2100ACC replaces the object's first word.
            ctx.R0 = 0x2100ACCu;
            Memory.Write32(ctx.R4 + 0x0u, ctx.R0);
            // The word at offset 0x24 is compared with zero; the resulting flags decide whether
            // the first block of calls runs.
            ctx.R0 = Loads.Word(ctx.R4 + 0x24u);
            uint rirc0 = ctx.R0; uint rirc1 = 0u;
            uint risc = rirc0 - rirc1;
            ctx.Z = (risc == 0u);
            ctx.C = (rirc0 >= rirc1);
            ctx.V = ((int)((rirc0 ^ rirc1) & (rirc0 ^ risc))) < 0;
            // A zero field skips straight to the offset-0x28 block and is charged as a taken
            // branch; the fall-through path is charged the fetch of the following instructions
            // instead.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206C980u, true); goto resume_0x0206C980; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C940u, 1, true) + CPUTiming.FetchCycles(0x206C960u, 3, true);
            // R0 = ~0x1B = 0xFFFFFFE4 becomes the argument to FUN_02026998; N and Z are set from
            // the result as a flag-setting MVN would, so N = 1 and Z = 0.
            ctx.R0 = 0x1Bu;
            uint ratsr = ~ctx.R0;
            ctx.N = ((int)ratsr) < 0;
            ctx.Z = (ratsr == 0u);
            ctx.R0 = ratsr;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998u, true);
            // R14 gets the return site plus 1 to mark a Thumb return, while PushActiveCall records
            // the even address 0x206C966 that names the resume label below.
            ctx.R14 = 0x206C967u;
            Recomp.PushActiveCall(0x206C966u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            // Stops here if an unwind is in progress and TryResumeAt does not accept this call
            // site; otherwise execution falls through to the next block.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C966u)) return;
        resume_0x0206C966:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C960u, 3, true);
            // Adding zero copies FUN_02026998's result from R0 into R5 and sets the flags from it;
            // R5 keeps that result across the next call, which overwrites R0.
            uint rorn0 = ctx.R0; uint rorn1 = 0u;
            uint rorn = rorn0 + rorn1;
            ctx.N = ((int)rorn) < 0;
            ctx.Z = (rorn == 0u);
            ctx.C = (rorn < rorn0);
            ctx.V = ((int)((rorn0 ^ rorn) & (rorn1 ^ rorn))) < 0;
            ctx.R5 = rorn;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04u, true);
            ctx.R14 = 0x206C96Du;
            Recomp.PushActiveCall(0x206C96Cu);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C96Cu)) return;
        resume_0x0206C96C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C960u, 6, true);
            // Stores 0x1C and then 1 into the first two words at the address FUN_02026E04 left in
            // R0.
            ctx.R1 = 0x1Cu;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + 0x4u, ctx.R1);
            // Tests the saved FUN_02026998 result: zero skips FUN_0206C8DC and continues with the
            // offset-0x28 block.
            uint rapw0 = ctx.R5;
            ctx.Z = (rapw0 == 0u);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206C980u, true); goto resume_0x0206C980; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C960u, 4, true);
            // Arguments for FUN_0206C8DC: R1 is the 0x24 field, read again from the object because
            // the earlier calls replaced R1, and R0 is the FUN_02026998 result.
            ctx.R1 = Loads.Word(ctx.R4 + 0x24u);
            uint rads0 = ctx.R5; uint rads1 = 0u;
            uint rafc = rads0 + rads1;
            ctx.N = ((int)rafc) < 0;
            ctx.Z = (rafc == 0u);
            ctx.C = (rafc < rads0);
            ctx.V = ((int)((rads0 ^ rafc) & (rads1 ^ rafc))) < 0;
            ctx.R0 = rafc;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206C8DCu, true);
            ctx.R14 = 0x206C981u;
            Recomp.PushActiveCall(0x206C980u);
            Funcs.FUN_0206C8DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C980u)) return;
        resume_0x0206C980:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C980u, 3, true);
            // Second pass with the same shape as the first, keyed on the word at offset 0x28; it
            // runs whether or not the first pass did.
            ctx.R0 = Loads.Word(ctx.R4 + 0x28u);
            uint ragw0 = ctx.R0; uint ragw1 = 0u;
            uint ramc = ragw0 - ragw1;
            ctx.Z = (ramc == 0u);
            ctx.C = (ragw0 >= ragw1);
            ctx.V = ((int)((ragw0 ^ ragw1) & (ragw0 ^ ramc))) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206C9A8u, true); goto resume_0x0206C9A8; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C980u, 4, true);
            ctx.R0 = 0x1Bu;
            uint rand0 = ~ctx.R0;
            ctx.N = ((int)rand0) < 0;
            ctx.Z = (rand0 == 0u);
            ctx.R0 = rand0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998u, true);
            ctx.R14 = 0x206C98Fu;
            Recomp.PushActiveCall(0x206C98Eu);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C98Eu)) return;
        resume_0x0206C98E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C980u, 3, true);
            uint rawg0 = ctx.R0; uint rawg1 = 0u;
            uint rary = rawg0 + rawg1;
            ctx.N = ((int)rary) < 0;
            ctx.Z = (rary == 0u);
            ctx.C = (rary < rawg0);
            ctx.V = ((int)((rawg0 ^ rary) & (rawg1 ^ rary))) < 0;
            ctx.R5 = rary;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04u, true);
            ctx.R14 = 0x206C995u;
            Recomp.PushActiveCall(0x206C994u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C994u)) return;
        resume_0x0206C994:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C980u, 6, true);
            ctx.R1 = 0x1Cu;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + 0x4u, ctx.R1);
            // Zero in R5 again skips FUN_0206C8DC, this time going to the final block.
            uint razx0 = ctx.R5;
            ctx.Z = (razx0 == 0u);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206C9A8u, true); goto resume_0x0206C9A8; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C9A0u, 4, true);
            // R1 is the 0x28 field and R0 is this pass's FUN_02026998 result.
            ctx.R1 = Loads.Word(ctx.R4 + 0x28u);
            uint rbaw0 = ctx.R5; uint rbaw1 = 0u;
            uint rbba = rbaw0 + rbaw1;
            ctx.N = ((int)rbba) < 0;
            ctx.Z = (rbba == 0u);
            ctx.C = (rbba < rbaw0);
            ctx.V = ((int)((rbaw0 ^ rbba) & (rbaw1 ^ rbba))) < 0;
            ctx.R0 = rbba;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206C8DCu, true);
            ctx.R14 = 0x206C9A9u;
            Recomp.PushActiveCall(0x206C9A8u);
            Funcs.FUN_0206C8DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C9A8u)) return;
        resume_0x0206C9A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C9A0u, 5, true) + 1;
            // Reads the pointer stored at offset 8 and writes zero to the word it points to; a
            // zero pointer there makes this a write to address 0.
            ctx.R0 = Loads.Word(ctx.R4 + 0x8u);
            ctx.R1 = 0u;
            Memory.Write32(ctx.R0, ctx.R1);
            // Adding zero copies the object pointer into R0 as the return value and sets the flags
            // from it.
            uint rbcw0 = ctx.R4; uint rbcw1 = 0u;
            uint rbdw = rbcw0 + rbcw1;
            ctx.N = ((int)rbdw) < 0;
            ctx.Z = (rbdw == 0u);
            ctx.C = (rbdw < rbcw0);
            ctx.V = ((int)((rbcw0 ^ rbdw) & (rbcw1 ^ rbdw))) < 0;
            ctx.R0 = rbdw;
            uint __pc;
            {
                // Emulates the matching pop: R3, R4 and R5 come back from R13 upward, the fourth
                // word becomes the jump target, and R13 rises by 0x10 to undo the push.
                uint __sp = ctx.R13;
                uint __sb = __sp;
                ctx.R3 = Memory.Read32(__sb + 0x00u);
                ctx.R4 = Memory.Read32(__sb + 0x04u);
                ctx.R5 = Memory.Read32(__sb + 0x08u);
                __pc = Memory.Read32(__sb + 0x0Cu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sb, 4, false);
                ctx.R13 = __sp + 0x10u;
                // Bit 0 of the popped address tells JumpCycles whether the target is Thumb code.
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1u) != 0u);
                // A popped address that differs from the caller's return address is handled as a
                // jump. 0x206C980 and 0x206C9A8 map to labels in this method, any other address in
                // 0x206C952..0x206C9B7 throws JumpError, and an address outside that range goes
                // through IndirectJump and then TailJump. For example, a popped 0x206C9A9 clears
                // to 0x206C9A8 and re-enters the final block.
                if ((__pc & ~1u) != nextPc) switch (__pc & ~1u) {
                    case 0x0206C980u: goto resume_0x0206C980;
                    case 0x0206C9A8u: goto resume_0x0206C9A8;
                    default:
                        if ((__pc & ~1u) >= 0x0206C952u && (__pc & ~1u) <= 0x0206C9B7u) throw Recomp.JumpError("FUN_0206C950", 0x0206C9B0u, __pc);
                        {
                            uint __retLR = ctx.R14;
                            Recomp.IndirectJump(ctx, __pc);
                            Recomp.TailJump(ctx, __retLR, nextPc);
                        }
                        break;
                }
            }
            // This copies bit 0 of the return address into CPSR bit 5 (mask 0x20) and keeps the
            // other bits. For example, the return address = 0x206C9A9 leaves bit 5 set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pc & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Takes an object pointer in R0 and calls FUN_0206BA04 with the object plus 36. It then
        /// clears the word at the address stored at offset 8, calls FUN_0205799C with the object,
        /// and returns the object pointer in R0.
        /// </summary>
        public static void FUN_0206C9B8(RecompContext ctx) {
            Recomp.NoteEntry(0x206C9B8u);
            uint nextPc = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x206C9C2u)) goto resume_0x0206C9C2;
                if (Recomp.TakePendingResume(0x206C9CEu)) goto resume_0x0206C9CE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C9A0u, 4, true) + CPUTiming.FetchCycles(0x206C9C0u, 1, true);
            Recomp.NoteBlock(ctx, 0x206C9B8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206C9B8u);
            {
                uint __sp = ctx.R13;
                // Two-word push with R4 at R13-8 and the return address at R13-4; the epilogue
                // reads them back in the same order.
                uint __sb = __sp - 0x08u;
                Memory.Write32(__sb + 0x00u, ctx.R4);
                Memory.Write32(__sb + 0x04u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sb, 2, true);
                ctx.R13 = __sp - 0x08u;
            }
            ctx.R4 = ctx.R0;
            // R0 + 36 is the address of the object's field at offset 0x24, passed to FUN_0206BA04;
            // for example, an object at 0x2200000 gives 0x2200024.
            uint rbsi0 = ctx.R0; uint rbsi1 = 36u;
            uint rbti = rbsi0 + rbsi1;
            ctx.N = ((int)rbti) < 0;
            ctx.Z = (rbti == 0u);
            ctx.C = (rbti < rbsi0);
            ctx.V = ((int)((rbsi0 ^ rbti) & (rbsi1 ^ rbti))) < 0;
            ctx.R0 = rbti;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206BA04u, true);
            ctx.R14 = 0x206C9C3u;
            Recomp.PushActiveCall(0x206C9C2u);
            Funcs.FUN_0206BA04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C9C2u)) return;
        resume_0x0206C9C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C9C0u, 6, true);
            // This is the same clear of the word addressed by offset 8 that FUN_0206C950 ends
            // with, done here before FUN_0205799C runs.
            ctx.R0 = Loads.Word(ctx.R4 + 0x8u);
            ctx.R1 = 0u;
            Memory.Write32(ctx.R0, ctx.R1);
            uint rbui0 = ctx.R4; uint rbui1 = 0u;
            uint rbvi = rbui0 + rbui1;
            ctx.N = ((int)rbvi) < 0;
            ctx.Z = (rbvi == 0u);
            ctx.C = (rbvi < rbui0);
            ctx.V = ((int)((rbui0 ^ rbvi) & (rbui1 ^ rbvi))) < 0;
            ctx.R0 = rbvi;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205799Cu, true);
            ctx.R14 = 0x206C9CFu;
            Recomp.PushActiveCall(0x206C9CEu);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C9CEu)) return;
        resume_0x0206C9CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C9C0u, 2, true) + 1;
            // R0 is copied again from R4 because FUN_0205799C may have changed it, so the caller
            // gets the object pointer back.
            uint rbxw0 = ctx.R4; uint rbxw1 = 0u;
            uint rbyw = rbxw0 + rbxw1;
            ctx.N = ((int)rbyw) < 0;
            ctx.Z = (rbyw == 0u);
            ctx.C = (rbyw < rbxw0);
            ctx.V = ((int)((rbxw0 ^ rbyw) & (rbxw1 ^ rbyw))) < 0;
            ctx.R0 = rbyw;
            uint __pc;
            {
                uint __sp = ctx.R13;
                uint __sb = __sp;
                ctx.R4 = Memory.Read32(__sb + 0x00u);
                __pc = Memory.Read32(__sb + 0x04u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sb, 2, false);
                ctx.R13 = __sp + 0x08u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1u) != 0u);
                // This switch has only a default case: no popped address re-enters the method, any
                // address in 0x206C9BA..0x206C9D1 throws, and others go through IndirectJump and
                // TailJump.
                if ((__pc & ~1u) != nextPc) switch (__pc & ~1u) {
                    default:
                        if ((__pc & ~1u) >= 0x0206C9BAu && (__pc & ~1u) <= 0x0206C9D1u) throw Recomp.JumpError("FUN_0206C9B8", 0x0206C9D0u, __pc);
                        {
                            uint __retLR = ctx.R14;
                            Recomp.IndirectJump(ctx, __pc);
                            Recomp.TailJump(ctx, __retLR, nextPc);
                        }
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pc & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Picks one of two function pointers based on R1. A nonzero R1 calls the routine whose
        /// address is at offset 0x28 of the block that the object's 0x24 field points to, and a
        /// zero R1 calls the one at offset 0x18. In both cases R0 is the object plus 36, R1 holds
        /// the callee's own address, and the callee's R0 is passed back unchanged.
        /// </summary>
        public static void FUN_0206C9D4(RecompContext ctx) {
            Recomp.NoteEntry(0x206C9D4u);
            uint nextPc = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x206C9E2u)) goto resume_0x0206C9E2;
                if (Recomp.TakePendingResume(0x206C9E4u)) goto resume_0x0206C9E4;
                if (Recomp.TakePendingResume(0x206C9ECu)) goto resume_0x0206C9EC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C9C0u, 3, true);
            Recomp.NoteBlock(ctx, 0x206C9D4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206C9D4u);
            {
                uint __sp = ctx.R13;
                uint __sb = __sp - 0x08u;
                Memory.Write32(__sb + 0x00u, ctx.R3);
                Memory.Write32(__sb + 0x04u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sb, 2, true);
                ctx.R13 = __sp - 0x08u;
            }
            // R1 == 0 branches to the offset-0x18 path at 0x206C9E4; any nonzero R1 takes the
            // offset-0x28 path below.
            uint rbzy0 = ctx.R1;
            ctx.Z = (rbzy0 == 0u);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206C9E4u, true); goto resume_0x0206C9E4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C9C0u, 3, true) + CPUTiming.FetchCycles(0x206C9E0u, 1, true);
            uint rbza0 = ctx.R0; uint rbza1 = 36u;
            uint rcac = rbza0 + rbza1;
            ctx.N = ((int)rcac) < 0;
            ctx.Z = (rcac == 0u);
            ctx.C = (rcac < rbza0);
            ctx.V = ((int)((rbza0 ^ rcac) & (rbza1 ^ rcac))) < 0;
            ctx.R0 = rcac;
            // Two loads: first the pointer stored at object + 0x24, then the word at offset 0x28
            // of the block it points to, which is the call target.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x28u);
            uint rcbc = ctx.R1;
            ctx.R14 = 0x206C9E3u;
            Scheduler.Cycles += CPUTiming.JumpCycles(rcbc, (rcbc & 1u) != 0u);
            ctx.R14 = 0x206C9E3u;
            // The target is resolved at run time through LookupFunc with its Thumb bit still set,
            // and no PushActiveCall record is made for this call.
            Recomp.LookupFunc(rcbc)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C9E2u)) return;
        resume_0x0206C9E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C9E0u, 1, true) + 1;
            uint __pc;
            {
                uint __sp = ctx.R13;
                uint __sb = __sp;
                ctx.R3 = Memory.Read32(__sb + 0x00u);
                __pc = Memory.Read32(__sb + 0x04u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sb, 2, false);
                ctx.R13 = __sp + 0x08u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1u) != 0u);
                // Both epilogues accept all three resume sites as popped addresses, so a jump back
                // into the method works from either path.
                if ((__pc & ~1u) != nextPc) switch (__pc & ~1u) {
                    case 0x0206C9E2u: goto resume_0x0206C9E2;
                    case 0x0206C9E4u: goto resume_0x0206C9E4;
                    case 0x0206C9ECu: goto resume_0x0206C9EC;
                    default:
                        if ((__pc & ~1u) >= 0x0206C9D6u && (__pc & ~1u) <= 0x0206C9EDu) throw Recomp.JumpError("FUN_0206C9D4", 0x0206C9E2u, __pc);
                        {
                            uint __retLR = ctx.R14;
                            Recomp.IndirectJump(ctx, __pc);
                            Recomp.TailJump(ctx, __retLR, nextPc);
                        }
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pc & 1u) << 5), 0xFF);
            // Each path has its own epilogue; this goto skips the second one once the first path
            // has returned.
            goto done;
        resume_0x0206C9E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C9E0u, 4, true);
            uint rcdc0 = ctx.R0; uint rcdc1 = 36u;
            uint rcec = rcdc0 + rcdc1;
            ctx.N = ((int)rcec) < 0;
            ctx.Z = (rcec == 0u);
            ctx.C = (rcec < rcdc0);
            ctx.V = ((int)((rcdc0 ^ rcec) & (rcdc1 ^ rcec))) < 0;
            ctx.R0 = rcec;
            // Same double load as the nonzero path, but the target comes from offset 0x18 of the
            // pointed-to block.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x18u);
            uint rcfc = ctx.R1;
            ctx.R14 = 0x206C9EDu;
            Scheduler.Cycles += CPUTiming.JumpCycles(rcfc, (rcfc & 1u) != 0u);
            ctx.R14 = 0x206C9EDu;
            Recomp.LookupFunc(rcfc)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C9ECu)) return;
        resume_0x0206C9EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C9E0u, 1, true) + 1;
            {
                uint __sp = ctx.R13;
                uint __sb = __sp;
                ctx.R3 = Memory.Read32(__sb + 0x00u);
                __pc = Memory.Read32(__sb + 0x04u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sb, 2, false);
                ctx.R13 = __sp + 0x08u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1u) != 0u);
                if ((__pc & ~1u) != nextPc) switch (__pc & ~1u) {
                    case 0x0206C9E2u: goto resume_0x0206C9E2;
                    case 0x0206C9E4u: goto resume_0x0206C9E4;
                    case 0x0206C9ECu: goto resume_0x0206C9EC;
                    default:
                        if ((__pc & ~1u) >= 0x0206C9D6u && (__pc & ~1u) <= 0x0206C9EDu) throw Recomp.JumpError("FUN_0206C9D4", 0x0206C9ECu, __pc);
                        {
                            uint __retLR = ctx.R14;
                            Recomp.IndirectJump(ctx, __pc);
                            Recomp.TailJump(ctx, __retLR, nextPc);
                        }
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pc & 1u) << 5), 0xFF);
        done:;
        }
        /// <summary>
        /// Takes an object pointer in R0. If the word at offset 0xA8 is nonzero, it calls the
        /// routine whose address is at offset 0x28 of the block that word points to, with R0 set to
        /// that word. It then calls FUN_02027068 with R0 = the object, R1 = 3 and R2 = 3, and
        /// returns whatever that call leaves in R0.
        /// </summary>
        public static void FUN_0206C9F0(RecompContext ctx) {
            Recomp.NoteEntry(0x206C9F0u);
            uint nextPc = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x206CA02u)) goto resume_0x0206CA02;
                if (Recomp.TakePendingResume(0x206CA0Cu)) goto resume_0x0206CA0C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C9E0u, 6, true);
            Recomp.NoteBlock(ctx, 0x206C9F0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206C9F0u);
            {
                uint __sp = ctx.R13;
                uint __sb = __sp - 0x08u;
                Memory.Write32(__sb + 0x00u, ctx.R4);
                Memory.Write32(__sb + 0x04u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sb, 2, true);
                ctx.R13 = __sp - 0x08u;
            }
            // R4 holds the object so that it can be passed to FUN_02027068 after the indirect
            // call.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R0 + 0xA8u;
            // R0 becomes the word at object + 0xA8; a zero word skips the indirect call and goes
            // straight to FUN_02027068.
            ctx.R0 = Loads.Word(ctx.R0);
            uint rceg0 = ctx.R0; uint rceg1 = 0u;
            uint rchg = rceg0 - rceg1;
            ctx.N = ((int)rchg) < 0;
            ctx.Z = (rchg == 0u);
            ctx.C = (rceg0 >= rceg1);
            ctx.V = ((int)((rceg0 ^ rceg1) & (rceg0 ^ rchg))) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206CA02u, true); goto resume_0x0206CA02; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206C9E0u, 2, true) + CPUTiming.FetchCycles(0x206CA00u, 1, true);
            // R1 is first the word that the 0xA8 pointer points to, then the word at offset 0x28
            // of that block, which is the call target.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x28u);
            uint rcig = ctx.R1;
            ctx.R14 = 0x206CA03u;
            Scheduler.Cycles += CPUTiming.JumpCycles(rcig, (rcig & 1u) != 0u);
            ctx.R14 = 0x206CA03u;
            Recomp.LookupFunc(rcig)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206CA02u)) return;
        resume_0x0206CA02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206CA00u, 5, true);
            // Adding zero copies the object back into R0 after the indirect call. N and Z are then
            // set from the constant 3, so both are clear when FUN_02027068 is entered, while C and
            // V come from the add.
            uint rcjg0 = ctx.R4; uint rcjg1 = 0u;
            uint rckg = rcjg0 + rcjg1;
            ctx.C = (rckg < rcjg0);
            ctx.V = ((int)((rcjg0 ^ rckg) & (rcjg1 ^ rckg))) < 0;
            ctx.R0 = rckg;
            ctx.R1 = 3u;
            uint rclg = 3u;
            ctx.N = ((int)rclg) < 0;
            ctx.Z = (rclg == 0u);
            ctx.R2 = rclg;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2027068u, true);
            ctx.R14 = 0x206CA0Du;
            Recomp.PushActiveCall(0x206CA0Cu);
            Funcs.FUN_02027068(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206CA0Cu)) return;
        resume_0x0206CA0C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206CA00u, 1, true) + 1;
            uint __pc;
            {
                uint __sp = ctx.R13;
                uint __sb = __sp;
                ctx.R4 = Memory.Read32(__sb + 0x00u);
                __pc = Memory.Read32(__sb + 0x04u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sb, 2, false);
                ctx.R13 = __sp + 0x08u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1u) != 0u);
                // Only a popped 0x206CA02 re-enters the method; other addresses from 0x206C9F2 to
                // 0x206CA0D throw JumpError, and addresses outside that range go through
                // IndirectJump and TailJump.
                if ((__pc & ~1u) != nextPc) switch (__pc & ~1u) {
                    case 0x0206CA02u: goto resume_0x0206CA02;
                    default:
                        if ((__pc & ~1u) >= 0x0206C9F2u && (__pc & ~1u) <= 0x0206CA0Du) throw Recomp.JumpError("FUN_0206C9F0", 0x0206CA0Cu, __pc);
                        {
                            uint __retLR = ctx.R14;
                            Recomp.IndirectJump(ctx, __pc);
                            Recomp.TailJump(ctx, __retLR, nextPc);
                        }
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pc & 1u) << 5), 0xFF);
        }
    }
}

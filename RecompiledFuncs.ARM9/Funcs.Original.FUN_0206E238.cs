/*
 * Emulates the Thumb routine at 0x0206E238 on the register context and guest memory, charging each
 * step's cycles to the scheduler. It stores 0x1000 (when R1 is zero) or 0xFFFFF000 (otherwise) at
 * R0+164, then reads the word at R0+168. If that word is nonzero, it is treated as an object whose
 * first word points to a table, and the table entry at offset 36 is called with the object in R0.
 * The return pops the pushed link value and either leaves normally, jumps to a label here, or
 * hands off as an indirect jump.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        #region Original
        public static void FUN_0206E238(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(0x0206E238u);
            // The caller's return address with the Thumb bit cleared; the final POP compares
            // against it to decide whether this is a plain return.
            uint R14_0 = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume jumps straight to the matching label so an interrupted run
            // continues mid-routine.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0206E242u)) goto L_0206E242;
                if (Recomp.TakePendingResume(0x0206E246u)) goto L_0206E246;
                if (Recomp.TakePendingResume(0x0206E25Au)) goto L_0206E25A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206E220u, 3, true);
            Recomp.NoteBlock(ctx, 0x0206E238u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206E238u);
            // 0206E238: PUSH { R3, R14 }
            {
                // R3 goes to SP-8 and R14 to SP-4; SP drops by 8 only after both writes.
                uint SP_0 = ctx.R13;
                uint _addr_0 = (uint)(SP_0 - 8);
                Memory.Write32(_addr_0, ctx.R3);
                Memory.Write32(_addr_0 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_0, 2, true);
                ctx.R13 = (uint)(SP_0 - 8);
            }
            // 0206E23A: CMP R1, #0
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z) {
                // 0206E23C: BEQ 0x0206E242
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206E242u, true);
                goto L_0206E242;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206E220u, 1, true) + CPUTiming.FetchCycles(0x0206E240u, 1, true);
            // 0206E23E: LDR R3, =0xFFFFF000
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206E25Cu);
            // Taken when R1 is nonzero, so R3 becomes -4096.
            ctx.R3 = 0xFFFFF000u;
            // 0206E240: B 0x0206E246
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206E246u, true);
            goto L_0206E246;

        L_0206E242:
            // 0206E242: MOV R3, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206E240u, 2, true);
            // With the shift below, R3 = 1 << 12 = 0x1000 when R1 is zero.
            ctx.R3 = 1;
            // 0206E244: LSL R3, R3, #12
            ctx.R3 = ctx.R3 << 12;

        L_0206E246:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206E240u, 7, true);
            // R2 keeps the base for the store at +164 while R0 is replaced by the word at +168.
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R0 + 168;
            ctx.R2 = ctx.R2 + 164;
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R2, ctx.R3);
            // CMP R0, #0
            uint R0_1 = ctx.R0;
            uint imm_0 = 0;
            uint r_0 = R0_1 - imm_0;
            ctx.N = ((int)r_0) < 0;
            ctx.Z = r_0 == 0;
            // Comparing with 0 always sets C and always clears V, since the result equals R0.
            ctx.C = R0_1 >= imm_0;
            ctx.V = ((int)((R0_1 ^ imm_0) & (R0_1 ^ r_0))) < 0;
            // BEQ 0x0206E25A
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206E25Au, true);
                goto L_0206E25A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206E240u, 3, true);
            ctx.R2 = Loads.Word(ctx.R0);
            // Word 0 of the object is a table pointer, and the call target is its entry at offset
            // 36.
            ctx.R2 = Loads.Word(ctx.R2 + 36);
            uint target = ctx.R2;
            // The return address has bit 0 set, so the callee comes back in Thumb state at
            // 0x0206E25A.
            ctx.R14 = 0x0206E25Bu;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0x0206E25Bu;
            Recomp.LookupFunc(target)(ctx);
            // While unwinding, execution continues here only if the resume point is claimed;
            // otherwise it exits at once.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206E25Au)) return;

        L_0206E25A:
            // 0206E25A: POP { R3, R15 }
            uint _load_0;
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206E240u, 1, true);
                uint SP_1 = ctx.R13;
                uint _base_0 = SP_1;
                ctx.R3 = Memory.Read32(_base_0);
                _load_0 = Memory.Read32(_base_0 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_base_0, 2, false);
                ctx.R13 = SP_1 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_load_0, (_load_0 & 1u) != 0u);
                uint _dest_0 = _load_0 & 0xFFFFFFFEu;
                if (_dest_0 == R14_0) goto L_Return;
                switch (_dest_0)
                {
                    case 0x0206E242u: goto L_0206E242;
                    case 0x0206E246u: goto L_0206E246;
                    case 0x0206E25Au: goto L_0206E25A;
                }
                // Any other address from 0x0206E23A to 0x0206E25F has no label here, so it is
                // rejected.
                if (_dest_0 - 0x0206E23Au < 38u)
                    throw Recomp.JumpError("FUN_0206E238", 0x0206E25Au, _load_0);
                // Addresses outside this routine run as an indirect jump followed by a tail jump,
                // using the R14 value saved before the jump.
                uint R14_1 = ctx.R14;
                Recomp.IndirectJump(ctx, _load_0);
                Recomp.TailJump(ctx, R14_1, R14_0);
            }

        // Bit 5 of CPSR follows bit 0 of the return address, so the caller resumes in the matching
        // instruction set.
        L_Return:
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((_load_0 & 0x00000001u) << 5), 0xFF);
        }
        #endregion
    }
}

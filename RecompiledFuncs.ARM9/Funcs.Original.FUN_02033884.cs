/*
 * Runs the Thumb routine at 0x02033884 on the emulated ARM9 state in ctx, keeping registers,
 * flags, the stack in emulated memory and the scheduler's cycle count in step with each
 * instruction. It keeps its first argument in R4. It hands the old value of a word at a fixed
 * global address to FUN_02033A68 and clears that word, then gets an object from FUN_02026998 and,
 * if that is nonzero, fills it through a chain of calls that use a 92-byte stack frame for scratch
 * values. It then scans a linked list reached from offset 432 of the object, calling FUN_020249A8
 * and rescanning until every node passes a two-pointer check, before finishing the setup. It
 * stores R4 back at the global word and returns 0. Each call site can be left by unwinding and
 * re-entered later through the pending-resume table at the top, and the final pop can redirect
 * control to a label inside the method or out through an indirect jump.
 */
using LibRecomp.ARM9;
using LibRecomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02033884(RecompContext ctx) {
            // Entry is recorded first, so it is logged on a resumed entry as well as on a fresh
            // call.
            Recomp.NoteEntry(0x02033884u);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped PC against it to choose between a plain return and a redirect.
            uint expected_return_thumb = ((ctx.R14) & ~1u);
            // When an earlier unwind stopped this method part-way, each TakePendingResume tests
            // one address and jumps to the matching label, so the registers and the stack frame
            // already in ctx and memory are reused and the prologue does not run again. The list
            // covers every call-site return address and every branch target that the epilogue
            // switch can reach.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203388Eu)) goto resume_L1;
                if (Recomp.TakePendingResume(0x020338A2u)) goto resume_L2;
                if (Recomp.TakePendingResume(0x020338A6u)) goto resume_L3;
                if (Recomp.TakePendingResume(0x020338B0u)) goto resume_L4;
                if (Recomp.TakePendingResume(0x020338B6u)) goto resume_L5;
                if (Recomp.TakePendingResume(0x020338C8u)) goto resume_L6;
                if (Recomp.TakePendingResume(0x020338CEu)) goto resume_L7;
                if (Recomp.TakePendingResume(0x020338D8u)) goto resume_L8;
                if (Recomp.TakePendingResume(0x020338E6u)) goto resume_L9;
                if (Recomp.TakePendingResume(0x020338F4u)) goto resume_L10;
                if (Recomp.TakePendingResume(0x02033900u)) goto resume_L11;
                if (Recomp.TakePendingResume(0x0203390Au)) goto resume_L12;
                if (Recomp.TakePendingResume(0x02033914u)) goto resume_L13;
                if (Recomp.TakePendingResume(0x02033924u)) goto resume_L14;
                if (Recomp.TakePendingResume(0x02033932u)) goto resume_L15;
                if (Recomp.TakePendingResume(0x0203393Eu)) goto resume_L16;
                if (Recomp.TakePendingResume(0x02033940u)) goto resume_L17;
                if (Recomp.TakePendingResume(0x02033944u)) goto resume_L18;
                if (Recomp.TakePendingResume(0x0203394Eu)) goto resume_L19;
                if (Recomp.TakePendingResume(0x02033964u)) goto resume_L20;
                if (Recomp.TakePendingResume(0x02033966u)) goto resume_L21;
                if (Recomp.TakePendingResume(0x0203396Cu)) goto resume_L22;
                if (Recomp.TakePendingResume(0x02033984u)) goto resume_L23;
                if (Recomp.TakePendingResume(0x02033986u)) goto resume_L24;
                if (Recomp.TakePendingResume(0x0203398Cu)) goto resume_L25;
                if (Recomp.TakePendingResume(0x02033992u)) goto resume_L26;
                if (Recomp.TakePendingResume(0x02033994u)) goto resume_L27;
                if (Recomp.TakePendingResume(0x0203399Cu)) goto resume_L28;
                if (Recomp.TakePendingResume(0x020339A6u)) goto resume_L29;
                if (Recomp.TakePendingResume(0x020339AEu)) goto resume_L30;
                if (Recomp.TakePendingResume(0x020339C0u)) goto resume_L31;
            }
            // The fetch cost of the block's first five instructions is charged before the check
            // for a due event.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033880u, 5, true);
            Recomp.NoteBlock(ctx, 0x02033884u);
            // Events due at or before the current cycle count are handled here, before the block's
            // first memory write.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02033884u);
            // Emulates push {r4-r7, lr}: five words go to the 20 bytes below SP in ascending
            // order, so R4 lands lowest and LR highest, matching the order in which the pop at the
            // end reads them back.
            uint saved_sp = ctx.R13;
            uint addr = saved_sp - 20;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R5);
            Memory.Write32(addr + 8, ctx.R6);
            Memory.Write32(addr + 12, ctx.R7);
            Memory.Write32(addr + 16, ctx.R14);
            // The five-word store is charged by subtracting SequentialSaving for those words; the
            // pop at the end is charged the same way.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
            ctx.R13 = saved_sp - 20;
            // Reserves the 92-byte local frame, 112 bytes below the caller's SP in all; offsets 0
            // to 91 from the new R13 are the locals used below and offset 92 onward holds the
            // saved registers.
            ctx.R13 = ctx.R13 - 92;
            {
                // Copies the first argument from R0 into R4 through an add of zero, keeping it in
                // R4 for the rest of the method, as this method itself saves and restores R4 to R7
                // around its own work.
                uint _al_a = ctx.R0;
                uint _al_b = 0u;
                uint _al_r = _al_a + _al_b;
                ctx.N = ((int)_al_r) < 0;
                ctx.Z = _al_r == 0u;
                // For an add of zero C and V always come out false; only N and Z carry
                // information, and they are overwritten before any branch reads them.
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R4 = _al_r;
            }
            // Each call follows one pattern: charge the jump, set R14 to the call site plus one
            // (bit 0 marks Thumb), push the call site for unwinding, run the callee, then pop it.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
            ctx.R14 = 0x0203388Fu;
            Recomp.PushActiveCall(0x0203388Eu);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // Execution continues past this call only when no unwind is in progress or TryResumeAt
            // accepts this call site; otherwise the method returns at once, leaving its frame in
            // emulated memory.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203388Eu)) return;
            resume_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033880u, 8, true);
            {
                // The argument (R4) is saved at sp+24 and sp+16 and the first call's result (R0)
                // at sp+20 and sp+12; sp+12 is the start of the block later passed to FUN_02032D04
                // and FUN_02032CE4.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 24, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R4);
                // The literal-pool read at 0x020339CC is charged before R4 switches from the
                // argument to a fixed word address; the same constant is loaded again at L31 to
                // store the final R4 there.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020339CCu);
                ctx.R4 = 34808856u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4);
            }
            {
                uint _sb_a = ctx.R0;
                uint _sb_b = 0u;
                uint _sb_r = _sb_a - _sb_b;
                ctx.N = ((int)_sb_r) < 0;
                ctx.Z = _sb_r == 0u;
                // Subtracting zero always leaves C set and V clear, so Z alone decides the branch
                // below: it is a compare of the loaded word with zero.
                ctx.C = _sb_a >= _sb_b;
                ctx.V = ((int)((_sb_a ^ _sb_b) & (_sb_a ^ _sb_r))) < 0;
            }
            // A zero word skips both the call to FUN_02033A68 and the clearing store.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020338A6u, true);
                goto resume_L3;
            }
            // With a nonzero word, its value is passed in R0 to FUN_02033A68 and the word is then
            // set to zero, so a later run of this method finds it zero.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033880u, 1, true) + CPUTiming.FetchCycles(0x020338A0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033A68u, true);
            ctx.R14 = 0x020338A3u;
            Recomp.PushActiveCall(0x020338A2u);
            Funcs.FUN_02033A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020338A2u)) return;
            resume_L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020338A0u, 2, true);
            {
                // R4 still holds the global word address here, so this store clears that word.
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            }
            resume_L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020338A0u, 5, true);
            {
                // R5 = 7 << 6 = 448; it is the argument to FUN_02026998 and is later stored into
                // the first word at the address FUN_02026E04 returns.
                ctx.R5 = 7u;
                ctx.R5 = (ctx.R5) << 6;
            }
            {
                uint _al_a = ctx.R5;
                uint _al_b = 0u;
                uint _al_r = _al_a + _al_b;
                ctx.N = ((int)_al_r) < 0;
                ctx.Z = _al_r == 0u;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R0 = _al_r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            ctx.R14 = 0x020338B1u;
            Recomp.PushActiveCall(0x020338B0u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020338B0u)) return;
            resume_L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020338A0u, 3, true);
            {
                // R4 takes the result of FUN_02026998 and keeps it to the end; R0 still holds the
                // same value as the argument to FUN_02026E04.
                uint _al_a = ctx.R0;
                uint _al_b = 0u;
                uint _al_r = _al_a + _al_b;
                ctx.N = ((int)_al_r) < 0;
                ctx.Z = _al_r == 0u;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R4 = _al_r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            ctx.R14 = 0x020338B7u;
            Recomp.PushActiveCall(0x020338B6u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020338B6u)) return;
            resume_L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020338A0u, 5, true);
            {
                // Stores 448 at the address FUN_02026E04 returned and 1 in the next word; R5 keeps
                // 1 as the default for the flag decided after the next call.
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R5);
                ctx.R5 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R5);
            }
            {
                // The zero test is on R4, the value from FUN_02026998, not on the R0 just written
                // through; zero jumps to L31, which writes that zero to the global word and
                // returns 0 without the rest of the setup.
                uint _sb_a = ctx.R4;
                uint _sb_b = 0u;
                uint _sb_r = _sb_a - _sb_b;
                ctx.Z = _sb_r == 0u;
                ctx.C = _sb_a >= _sb_b;
                ctx.V = ((int)((_sb_a ^ _sb_b) & (_sb_a ^ _sb_r))) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020339C0u, true);
                goto resume_L31;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020338C0u, 4, true);
            // FUN_02032D04 is called on the block at sp+12 with R1 set to 3, 2 and 1 in turn; the
            // result of the first call only decides R5.
            ctx.R0 = ctx.R13 + 12;
            {
                uint _al_b = 3u;
                ctx.N = ((int)_al_b) < 0;
                ctx.Z = _al_b == 0u;
                ctx.R1 = _al_b;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x020338C9u;
            Recomp.PushActiveCall(0x020338C8u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020338C8u)) return;
            resume_L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020338C0u, 2, true);
            // R5 becomes 0 when the call returned 0 and stays 1 otherwise; it is passed as R3 to
            // FUN_0203050C near the end.
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020338CEu, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020338C0u, 1, true);
                ctx.R5 = 0u;
            }
            resume_L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020338C0u, 5, true);
            // R6 keeps sp+12 so the next three calls can reuse it as R0, until the result of
            // FUN_02032CE4 replaces it.
            ctx.R6 = ctx.R13 + 12;
            {
                uint _al_a = ctx.R6;
                uint _al_b = 0u;
                uint _al_r = _al_a + _al_b;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R0 = _al_r;
            }
            {
                uint _al_b = 2u;
                ctx.N = ((int)_al_b) < 0;
                ctx.Z = _al_b == 0u;
                ctx.R1 = _al_b;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x020338D9u;
            Recomp.PushActiveCall(0x020338D8u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020338D8u)) return;
            resume_L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020338C0u, 4, true) + CPUTiming.FetchCycles(0x020338E0u, 3, true);
            {
                // Shifting left then right by 16 keeps only the low halfword, e.g. 0x00012345
                // becomes 0x2345; the value saved at sp+4 is later passed as R2 to FUN_0203050C.
                ctx.R0 = (ctx.R0) << 16;
                ctx.R0 = (ctx.R0) >> 16;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            }
            {
                uint _al_a = ctx.R6;
                uint _al_b = 0u;
                uint _al_r = _al_a + _al_b;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R0 = _al_r;
            }
            {
                uint _al_b = 1u;
                ctx.N = ((int)_al_b) < 0;
                ctx.Z = _al_b == 0u;
                ctx.R1 = _al_b;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x020338E7u;
            Recomp.PushActiveCall(0x020338E6u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020338E6u)) return;
            resume_L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020338E0u, 7, true);
            {
                // Same low-halfword truncation; sp+8 is later passed as R1 to FUN_0203050C, so the
                // result of the R1=1 call becomes R1 there and the result of the R1=2 call becomes
                // R2.
                ctx.R0 = (ctx.R0) << 16;
                ctx.R0 = (ctx.R0) >> 16;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
            }
            {
                uint _al_a = ctx.R6;
                uint _al_b = 0u;
                uint _al_r = _al_a + _al_b;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R0 = _al_r;
            }
            {
                uint _al_b = 0u;
                ctx.N = ((int)_al_b) < 0;
                ctx.Z = _al_b == 0u;
                ctx.R1 = _al_b;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032CE4u, true);
            ctx.R14 = 0x020338F5u;
            Recomp.PushActiveCall(0x020338F4u);
            Funcs.FUN_02032CE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020338F4u)) return;
            resume_L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020338E0u, 6, true);
            {
                // R6 takes the result of FUN_02032CE4, which later becomes R2 for FUN_0200FBC4.
                ctx.R6 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020339D0u);
                // A fixed word read from the literal pool at 0x020339D0 is stored into the first
                // word of the object in R4; the object's +4 field is then passed to FUN_0202F9FC.
                ctx.R0 = 34587684u;
            }
            {
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            }
            {
                uint _al_a = ctx.R4;
                uint _al_b = 4u;
                uint _al_r = _al_a + _al_b;
                ctx.N = ((int)_al_r) < 0;
                ctx.Z = _al_r == 0u;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R0 = _al_r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F9FCu, true);
            ctx.R14 = 0x02033901u;
            Recomp.PushActiveCall(0x02033900u);
            Funcs.FUN_0202F9FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033900u)) return;
            resume_L11:
            /* movs r0, #106 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033900u, 5, true);
            // 106 << 2 = 424, so R0 is the object address plus 424; the same offset is built again
            // before FUN_0202E420 and FUN_020339F4.
            ctx.R0 = 106u;
            /* lsls r0, r0, #2 */
            ctx.R0 = (ctx.R0) << 2;
            /* adds r0, r4, r0 */
            {
                uint _al_a = ctx.R4;
                uint _al_b = ctx.R0;
                uint _al_r = _al_a + _al_b;
                ctx.N = ((int)_al_r) < 0;
                ctx.Z = _al_r == 0u;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R0 = _al_r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020339D8u, true);
            ctx.R14 = 0x0203390Bu;
            Recomp.PushActiveCall(0x0203390Au);
            Funcs.FUN_020339D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203390Au)) return;
            resume_L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033900u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020339D4u);
            {
                // FUN_0200FBC4 gets the scratch area at sp+28 in R0, a fixed word from the literal
                // pool at 0x020339D4 in R1, and the FUN_02032CE4 result in R2.
                ctx.R1 = 34587644u;
                ctx.R0 = ctx.R13 + 28;
            }
            /* adds r2, r6, #0 */
            {
                uint _al_a = ctx.R6;
                uint _al_b = 0u;
                uint _al_r = _al_a + _al_b;
                ctx.N = ((int)_al_r) < 0;
                ctx.Z = _al_r == 0u;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R2 = _al_r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4u, true);
            ctx.R14 = 0x02033915u;
            Recomp.PushActiveCall(0x02033914u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033914u)) return;
            resume_L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033900u, 6, true) + CPUTiming.FetchCycles(0x02033920u, 2, true);
            {
                // FUN_0202E420 gets the same sp+28 area, the object's +424 field and zeros in R2
                // and R3; its result goes to R7.
                ctx.R1 = 106u;
                ctx.R1 = (ctx.R1) << 2;
                ctx.R0 = ctx.R13 + 28;
            }
            {
                uint _al_a = ctx.R4;
                uint _al_b = ctx.R1;
                uint _al_r = _al_a + _al_b;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R1 = _al_r;
            }
            ctx.R2 = 0u;
            {
                uint _al_b = 0u;
                ctx.N = ((int)_al_b) < 0;
                ctx.Z = _al_b == 0u;
                ctx.R3 = _al_b;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E420u, true);
            ctx.R14 = 0x02033925u;
            Recomp.PushActiveCall(0x02033924u);
            Funcs.FUN_0202E420(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033924u)) return;
            resume_L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033920u, 2, true);
            /* adds r7, r0, #0 */
            {
                uint _al_a = ctx.R0;
                uint _al_b = 0u;
                uint _al_r = _al_a + _al_b;
                ctx.Z = _al_r == 0u;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R7 = _al_r;
            }
            // A zero result from FUN_0202E420 abandons the rest of the setup and goes to L31,
            // which still stores R4 at the global word and returns 0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020339C0u, true);
                goto resume_L31;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033920u, 5, true);
            // FUN_0202FB38 receives the object's +4 field, the nonzero R7 and 0.
            ctx.R0 = ctx.R4 + 4;
            /* adds r1, r7, #0 */
            {
                uint _al_a = ctx.R7;
                uint _al_b = 0u;
                uint _al_r = _al_a + _al_b;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R1 = _al_r;
            }
            /* movs r2, #0 */
            {
                uint _al_b = 0u;
                ctx.N = ((int)_al_b) < 0;
                ctx.Z = _al_b == 0u;
                ctx.R2 = _al_b;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FB38u, true);
            ctx.R14 = 0x02033933u;
            Recomp.PushActiveCall(0x02033932u);
            Funcs.FUN_0202FB38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033932u)) return;
            resume_L15:
            /* movs r0, #106 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033920u, 6, true);
            ctx.R0 = 106u;
            /* lsls r0, r0, #2 */
            ctx.R0 = (ctx.R0) << 2;
            /* adds r0, r4, r0 */
            {
                uint _al_a = ctx.R4;
                uint _al_b = ctx.R0;
                uint _al_r = _al_a + _al_b;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R0 = _al_r;
            }
            /* movs r1, #0 */
            {
                uint _al_b = 0u;
                ctx.N = ((int)_al_b) < 0;
                ctx.Z = _al_b == 0u;
                ctx.R1 = _al_b;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020339F4u, true);
            ctx.R14 = 0x0203393Fu;
            Recomp.PushActiveCall(0x0203393Eu);
            Funcs.FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203393Eu)) return;
            resume_L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033920u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033944u, true);
            goto resume_L18;
            resume_L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033940u, 2, true);
            // L17 is the retry point of the scan loop, so due events are handled on every retry
            // before FUN_020249A8 runs with the registers the failed scan left.
            Recomp.NoteBlock(ctx, 0x02033940u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02033940u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x02033945u;
            Recomp.PushActiveCall(0x02033944u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033944u)) return;
            resume_L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033940u, 5, true);
            {
                // 27 << 4 = 432: R0 becomes the word at object+432, the head of the list, and R1 =
                // 1 marks the scan as passing so far, so an empty list (R0 = 0) passes at once.
                ctx.R0 = 27u;
                ctx.R0 = (ctx.R0) << 4;
                ctx.R1 = 1u;
                ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033994u, true);
            goto resume_L27;
            resume_L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033940u, 5, true);
            // Per-node body, with an event check on each node: R1 is reset to 0 as this node's
            // result and R6 to 1 before the pointer at node+28 is tested.
            Recomp.NoteBlock(ctx, 0x0203394Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203394Eu);
            {
                ctx.R3 = Loads.Word(ctx.R0 + 28);
                ctx.R1 = 0u;
                ctx.R6 = 1u;
            }
            /* cmp r3, #0 */
            ctx.Z = ctx.R3 == 0u;
            // A null pointer at node+28 counts as passing and leaves R6 at 1.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203396Cu, true);
                goto resume_L22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033940u, 4, true);
            {
                ctx.R2 = 2u;
                // The byte at offset 2 of the data the pointer refers to is sign-extended, so any
                // nonzero byte such as 0x80 (which becomes 0xFFFFFF80) stays nonzero and only a
                // zero byte gives zero.
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R2);
            }
            /* cmp r2, #0 */
            ctx.Z = ctx.R2 == 0u;
            // These branches invert the byte test: a nonzero byte reaches L20 and gives R2 = R1 =
            // 0, a zero byte gives R2 = R6 = 1, and a nonzero R2 then clears R6. So R6 ends as 1
            // for a nonzero byte and 0 for a zero byte.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02033964u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033960u, 2, true);
                ctx.R2 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02033966u, true);
                goto resume_L21;
            }
            resume_L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033960u, 1, true);
            ctx.R2 = ctx.R1;
            resume_L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033960u, 2, true);
            /* cmp r2, #0 */
            ctx.Z = ctx.R2 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203396Cu, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033960u, 1, true);
                ctx.R6 = 0u;
            }
            resume_L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033960u, 2, true);
            /* cmp r6, #0 */
            ctx.Z = ctx.R6 == 0u;
            // A failed first check (R6 = 0) skips the second one and leaves R1 at 0 for this node.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02033992u, true);
                goto resume_L26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033960u, 4, true);
            {
                // The pointer at node+32 is tested the same way; only when both checks pass does
                // R1 become 1.
                ctx.R3 = Loads.Word(ctx.R0 + 32);
                ctx.R6 = 1u;
            }
            /* cmp r3, #0 */
            ctx.Z = ctx.R3 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203398Cu, true);
                goto resume_L25;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033960u, 4, true);
            {
                ctx.R2 = 2u;
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R2);
            }
            /* cmp r2, #0 */
            ctx.Z = ctx.R2 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02033984u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033980u, 2, true);
                ctx.R2 = ctx.R6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02033986u, true);
                goto resume_L24;
            }
            // Reached for a nonzero byte at offset 2 of the node+32 target; R2 = 0 keeps R6 at 1
            // below.
            resume_L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033980u, 1, true);
            ctx.R2 = 0u;
            resume_L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033980u, 2, true);
            /* cmp r2, #0 */
            ctx.Z = ctx.R2 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203398Cu, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033980u, 1, true);
                ctx.R6 = 0u;
            }
            resume_L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033980u, 2, true);
            /* cmp r6, #0 */
            ctx.Z = ctx.R6 == 0u;
            // R1 = 1 marks this node as passing; otherwise R1 stays 0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02033992u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033980u, 1, true);
                ctx.R1 = 1u;
            }
            resume_L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033980u, 1, true);
            // Moves R0 to the next node through the link at offset 20, while R1 keeps the result
            // of the node just checked.
            ctx.R0 = Loads.Word(ctx.R0 + 20);
            resume_L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033980u, 2, true);
            /* cmp r0, #0 */
            ctx.Z = ctx.R0 == 0u;
            // The walk goes on only while the node pointer is nonzero and the last node passed; a
            // failure stops it early, and a null link ends it with R1 from the last node checked.
            // For example, if the first node's node+28 target has a zero byte at offset 2, R1 is 0
            // after that node, the walk stops and control reaches L28 with R1 = 0.
            uint _c0_5;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203399Cu, true);
            } else {
                /* cmp r1, #0 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02033980u, 2, true);
                _c0_5 = ctx.R1;
                ctx.Z = _c0_5 == 0u;
                if (!ctx.Z) {
                    // Taken only when the next node exists and R1 is 1.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203394Eu, true);
                    goto resume_L19;
                }
            }
            resume_L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033980u, 2, true);
            {
                // R1 = 0 means some node failed, so control returns to L17 to call FUN_020249A8
                // and rescan from the head; the loop is left here only after a scan in which every
                // node visited passed, or the list is empty.
                uint _sb_a = ctx.R1;
                uint _sb_b = 0u;
                uint _sb_r = _sb_a - _sb_b;
                ctx.N = ((int)_sb_r) < 0;
                ctx.Z = _sb_r == 0u;
                ctx.C = _sb_a >= _sb_b;
                ctx.V = ((int)((_sb_a ^ _sb_b) & (_sb_a ^ _sb_r))) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02033940u, true);
                goto resume_L17;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020339A0u, 3, true);
            {
                // R7, the nonzero result of FUN_0202E420, is passed to FUN_0202F410.
                uint _al_a = ctx.R7;
                uint _al_b = 0u;
                uint _al_r = _al_a + _al_b;
                ctx.N = ((int)_al_r) < 0;
                ctx.Z = _al_r == 0u;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R0 = _al_r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F410u, true);
            ctx.R14 = 0x020339A7u;
            Recomp.PushActiveCall(0x020339A6u);
            Funcs.FUN_0202F410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020339A6u)) return;
            resume_L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020339A0u, 4, true);
            {
                // FUN_02033A48 gets the object's +4 field and 3.
                uint _al_a = ctx.R4;
                uint _al_b = 4u;
                uint _al_r = _al_a + _al_b;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R0 = _al_r;
            }
            {
                uint _al_b = 3u;
                ctx.N = ((int)_al_b) < 0;
                ctx.Z = _al_b == 0u;
                ctx.R1 = _al_b;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033A48u, true);
            ctx.R14 = 0x020339AFu;
            Recomp.PushActiveCall(0x020339AEu);
            Funcs.FUN_02033A48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020339AEu)) return;
            resume_L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020339A0u, 9, true);
            {
                // The zero at sp+0 is the fifth argument to FUN_0203050C, passed on the stack; R0
                // = object + 28, R1 and R2 are the halfwords from sp+8 and sp+4, and R3 is the 0/1
                // flag from the first FUN_02032D04 call.
                ctx.R0 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R2 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = ctx.R0 + 28;
                uint _al_a = ctx.R5;
                uint _al_b = 0u;
                uint _al_r = _al_a + _al_b;
                ctx.N = ((int)_al_r) < 0;
                ctx.Z = _al_r == 0u;
                ctx.C = _al_r < _al_a;
                ctx.V = ((int)((_al_a ^ _al_r) & (_al_b ^ _al_r))) < 0;
                ctx.R3 = _al_r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203050Cu, true);
            ctx.R14 = 0x020339C1u;
            Recomp.PushActiveCall(0x020339C0u);
            Funcs.FUN_0203050C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020339C0u)) return;
            resume_L31:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020339C0u, 5, true);
            {
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020339CCu);
                // The fixed global word address is loaded again so R4 can be stored there; on the
                // exit taken because FUN_02026998 returned zero, the stored value is zero.
                ctx.R0 = 34808856u;
            }
            {
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
            }
            /* movs r0, #0 */
            {
                // Every path that reaches L31 returns 0 in R0.
                uint _al_b = 0u;
                ctx.N = ((int)_al_b) < 0;
                ctx.Z = _al_b == 0u;
                ctx.R0 = _al_b;
            }
            /* add sp, #0x5c */
            ctx.R13 += 92;
            /* pop {r4, r5, r6, r7, pc} */
            {
                // Reads the saved words back from the same ascending slots the prologue wrote,
                // charges them like the push, and moves SP back to the caller's value.
                uint _sa = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_sa);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_sa + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(_sa + 8);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(_sa + 12);
                uint _newPc = NTRModern.ARM9.Memory.Read32(_sa + 16);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sa, 5, false);
                ctx.R13 = _sa + 20;
                // The jump is charged in the mode given by bit 0 of the popped PC.
                Scheduler.Cycles += CPUTiming.JumpCycles(_newPc, (_newPc & 1) != 0);
                // A popped PC that differs from the entry LR is dispatched instead of returned
                // from, and addresses of labels in this method jump straight to them.
                if ((_newPc & ~1u) != expected_return_thumb) {
                    switch ((_newPc & ~1u)) {
                        case 0x020338A6u: goto resume_L3;
                        case 0x020338CEu: goto resume_L7;
                        case 0x02033940u: goto resume_L17;
                        case 0x02033944u: goto resume_L18;
                        case 0x0203394Eu: goto resume_L19;
                        case 0x02033964u: goto resume_L20;
                        case 0x02033966u: goto resume_L21;
                        case 0x0203396Cu: goto resume_L22;
                        case 0x02033984u: goto resume_L23;
                        case 0x02033986u: goto resume_L24;
                        case 0x0203398Cu: goto resume_L25;
                        case 0x02033992u: goto resume_L26;
                        case 0x02033994u: goto resume_L27;
                        case 0x0203399Cu: goto resume_L28;
                        case 0x020339C0u: goto resume_L31;
                    }
                    // Any other address inside the method's range raises JumpError: the check
                    // subtracts 0x02033886, so 0x02033890 gives 10, under 338, and throws, while
                    // 0x020339D8 gives exactly 338 and a lower address wraps to a large value, so
                    // neither throws.
                    if ((_newPc & ~1u) - 0x02033886u < 338u) throw Recomp.JumpError("FUN_02033884", 0x020339C8u, _newPc);
                    // R14 is captured before IndirectJump so that TailJump receives the value it
                    // had at the pop, together with the expected return address.
                    uint _saved_r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, _newPc);
                    Recomp.TailJump(ctx, _saved_r14, expected_return_thumb);
                }
                // Bit 5 of CPSR is the Thumb state bit; here it is set from bit 0 of the return
                // address.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (((_newPc) & 1u) != 0 ? (1u << 5) : 0u), 0xFF);
            }
        }
    }
}

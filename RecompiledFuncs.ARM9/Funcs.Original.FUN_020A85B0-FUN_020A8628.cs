/*
 * Runs three ARM9 guest routines directly against a RecompContext register file, guest memory and
 * the Scheduler cycle counter. Each routine pushes its saved registers and LR to the guest stack,
 * runs its body with calls into other Funcs routines, then pops and compares the popped return
 * address with the LR it was entered with. FUN_020A85B0 computes the next 16-byte slot from words
 * at +0, +4 and +8 of the object in R0, calling FUN_020A80BC first when +8 is not above +4.
 * FUN_020A85DC makes sure the byte at +84 is set through FUN_020A8628, which walks the +28 chain,
 * then picks an 8-byte entry under the +88 pointer and hands it to FUN_020A8BA0 and FUN_020A87B4.
 * Every call site has a resume label, so a pending resume or an unwind can re-enter a routine just
 * after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CS0164, CS8981

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes an object pointer in R0, kept in R5, and a value in R1, kept in R4 for
        /// FUN_020A80D8. It returns in R0 whatever FUN_020A80D8 leaves there, or 0 when the slot
        /// address is zero and that call is skipped.
        /// </summary>
        public static void FUN_020A85B0(RecompContext ctx) {
            Recomp.NoteEntry(0x020A85B0);
            // This is the entry LR with bit 0 cleared. The epilogue treats a popped return address
            // equal to it as an ordinary return, and any other address as a jump to dispatch.
            uint _tramp_target = ctx.R14 & 0xfffffffeu;
            // When a resume is pending, control jumps straight to the label after the matching
            // call site and skips the prologue. The epilogue then relies on R13 still pointing at
            // the frame that was pushed on the earlier pass.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A85C4)) goto _resume_34244036;
                if (Recomp.TakePendingResume(0x020A85D8)) goto _resume_34244056;
            }
                // Charges fetch cycles for the block, then lets the scheduler run any due events
                // before guest state changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A85A0, 7, true);
            Recomp.NoteBlock(ctx, 0x020A85B0); 
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A85B0);
            // Pushes R3, R4, R5 and LR as four words below SP, with the lowest register at the
            // lowest address, and lowers SP by 16. The sequential-access saving reported by
            // CPUTiming is credited back.
            uint _sp_34244016 = ctx.R13;
            uint _b_34244016 = _sp_34244016 - 0x10;
            Memory.Write32(_b_34244016, ctx.R3);
            Memory.Write32(_b_34244016 + 4, ctx.R4);
            Memory.Write32(_b_34244016 + 8, ctx.R5);
            Memory.Write32(_b_34244016 + 12, ctx.R14);
            uint _st_34244016 = _b_34244016;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_st_34244016, 4, true);
            ctx.R13 = _sp_34244016 - 16;
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            // Loads the +4 word into R2 and the +8 word into R1, then compares +8 against +4 as
            // unsigned values.
            ctx.R2 = Loads.Word(ctx.R5 + 4);
            ctx.R1 = Loads.Word(ctx.R5 + 8);
            uint _a_34244032 = ctx.R1;
            uint _b_34244032 = ctx.R2;
            uint _d_34244032 = _a_34244032 - _b_34244032;
            ctx.Z = _d_34244032 == 0;
            ctx.C = _a_34244032 >= _b_34244032;
            ctx.V = (int)((_a_34244032 ^ _b_34244032) & (_a_34244032 ^ _d_34244032)) < 0;
            // Unsigned greater-than (C set and Z clear) skips the call. For example, +4 = 5 and +8
            // = 5 sets Z, so FUN_020A80BC is called with R0 still holding the object and R1 = 10.
            if (ctx.C && !ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A85C4, true); goto _resume_34244036; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A85A0, 1, true) + CPUTiming.FetchCycles(0x020A85C0, 2, true);
            // The shift sets N, Z and C, with C taken from the bit shifted out of R2. A +4 value
            // of 0x80000000 or more loses its top bit.
            uint _r_34244036 = ctx.R2 << 1;
            ctx.N = (int)_r_34244036 < 0; ctx.Z = _r_34244036 == 0;
            ctx.C = (ctx.R2 & 0x80000000) != 0;
            ctx.R1 = _r_34244036;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A80BC, true);
            // The return address has bit 0 set so the callee's epilogue restores Thumb state and
            // matches its own entry-LR check. PushActiveCall and PopActiveCall bracket the call so
            // an unwind can locate this site.
            ctx.R14 = 0x020A85C5;
            Recomp.PushActiveCall(0x020A85C4);
            Funcs.FUN_020A80BC(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not accept this call site, the
            // routine returns at once without running the rest of its body.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A85C4)) return;
        _resume_34244036:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A85C0, 7, true);
            // Reloads +4 so the value is correct on every path into this label, including resumes.
            // It writes +4 plus one back and scales the old +4 by 16 as an offset from the +0
            // base. For example, base B with +4 = 5 gives R0 = B + 0x50, and +4 becomes 6.
            ctx.R2 = Loads.Word(ctx.R5 + 4);
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R0 = ctx.R2 + 1;
            Memory.Write32(ctx.R5 + 4, ctx.R0);
            ctx.R0 = ctx.R2 << 4;
            uint _a_34244056 = ctx.R1;
            uint _b_34244056 = ctx.R0;
            uint _r_34244056 = _a_34244056 + _b_34244056;
            ctx.N = (int)_r_34244056 < 0; ctx.Z = _r_34244056 == 0;
            ctx.C = _r_34244056 < _a_34244056;
            ctx.V = (int)((_a_34244056 ^ _r_34244056) & (_b_34244056 ^ _r_34244056)) < 0;
            ctx.R0 = _r_34244056;
            // A zero slot address sets Z, skips FUN_020A80D8 and leaves R0 = 0. Otherwise the call
            // receives the slot in R0 and the caller's original R1, copied through a flag-setting
            // add of zero.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A85D8, true); goto _resume_34244056; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A85C0, 3, true);
            uint _r_34244060 = ctx.R4 + 0;
            ctx.N = (int)_r_34244060 < 0; ctx.Z = _r_34244060 == 0;
            ctx.C = _r_34244060 < ctx.R4;
            ctx.V = ((ctx.R4 ^ _r_34244060) & (0 ^ _r_34244060)) >> 31 != 0;
            ctx.R1 = _r_34244060;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A80D8, true);
            ctx.R14 = 0x020A85D9;
            Recomp.PushActiveCall(0x020A85D8);
            Funcs.FUN_020A80D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A85D8)) return;
        _resume_34244056:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A85C0, 1, true);
            uint _sp_34244132 = ctx.R13;
            uint _b_34244132 = _sp_34244132;
            ctx.R3 = Memory.Read32(_b_34244132);
            ctx.R4 = Memory.Read32(_b_34244132 + 4);
            ctx.R5 = Memory.Read32(_b_34244132 + 8);
            uint _t_34244132 = Memory.Read32(_b_34244132 + 12);
            uint _st_34244132 = _b_34244132;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_st_34244132, 4, false);
            ctx.R13 = _sp_34244132 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t_34244132, (_t_34244132 & 1) != 0);
            // A popped target equal to the entry LR is a normal return. _restore_cpsr then sets
            // the Thumb bit from bit 0 of that target.
            if ((_t_34244132 & 0xfffffffe) == _tramp_target) goto _restore_cpsr;
            // A target equal to one of this routine's call-return points re-enters the routine at
            // that label.
            switch (_t_34244132 & 0xfffffffe) {
                case 0x020A85C4: goto _resume_34244036;
                case 0x020A85D8: goto _resume_34244056;
            }
            // Remaining targets from 0x020A85B2 up to 0x28 bytes past it throw JumpError. Because
            // the subtraction is unsigned, lower targets wrap to large values and are not caught
            // here. Everything else goes to IndirectJump, then to TailJump with the LR value from
            // before that jump. If TailJump returns, control falls into the CPSR update.
            if ((_t_34244132 & 0xfffffffe) - 0x020A85B2 < 0x28) throw Recomp.JumpError("FUN_020A85B0", 0x020A85D8, _t_34244132);
            uint _clr_34244132 = ctx.R14;
            Recomp.IndirectJump(ctx, _t_34244132);
            Recomp.TailJump(ctx, _clr_34244132, _tramp_target);
        _restore_cpsr:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t_34244132 & 1u) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Takes an object pointer in R0, kept in R5, and returns in R0 the FUN_020A8BA0 result,
        /// which may be zero. R6 holds the chosen entry address, R7 the +20 word and R4 that result
        /// across the later calls.
        /// </summary>
        public static void FUN_020A85DC(RecompContext ctx) {
            Recomp.NoteEntry(0x020A85DC);
            uint _tramp_target = ctx.R14 & 0xfffffffeu;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A85EE)) goto _resume_34244078;
                if (Recomp.TakePendingResume(0x020A85FA)) goto _resume_34244090;
                if (Recomp.TakePendingResume(0x020A85FC)) goto _resume_34244092;
                if (Recomp.TakePendingResume(0x020A860A)) goto _resume_34244106;
                if (Recomp.TakePendingResume(0x020A8618)) goto _resume_34244120;
                // The six resume points include 0x020A85FA and 0x020A85FC, which are branch joins
                // rather than call returns, so a resume can also land in the middle of index
                // selection.
                if (Recomp.TakePendingResume(0x020A8624)) goto _resume_34244132;
            }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A85C0, 2, true) + CPUTiming.FetchCycles(0x020A85E0, 5, true);
            Recomp.NoteBlock(ctx, 0x020A85DC); 
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A85DC);
            // Pushes R3 to R7 and LR as six words and lowers SP by 24.
            uint _sp_34244060 = ctx.R13;
            uint _b_34244060 = _sp_34244060 - 0x18;
            Memory.Write32(_b_34244060, ctx.R3);
            Memory.Write32(_b_34244060 + 4, ctx.R4);
            Memory.Write32(_b_34244060 + 8, ctx.R5);
            Memory.Write32(_b_34244060 + 12, ctx.R6);
            Memory.Write32(_b_34244060 + 16, ctx.R7);
            Memory.Write32(_b_34244060 + 20, ctx.R14);
            uint _st_34244060 = _b_34244060;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_st_34244060, 6, true);
            ctx.R13 = _sp_34244060 - 24;
            ctx.R5 = ctx.R0;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 84;
            // A nonzero byte at +84 skips FUN_020A8628, whose shown code sets that byte to 1, so
            // the call happens only while the byte is still zero. R0 still holds the object
            // pointer for that call.
            ctx.R1 = Memory.Read8(ctx.R1);
            uint _a_34244076 = ctx.R1;
            uint _b_34244076 = 0;
            uint _d_34244076 = _a_34244076 - _b_34244076;
            ctx.N = (int)_d_34244076 < 0; ctx.Z = _d_34244076 == 0;
            ctx.C = _a_34244076 >= _b_34244076;
            ctx.V = (int)((_a_34244076 ^ _b_34244076) & (_a_34244076 ^ _d_34244076)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A85EE, true); goto _resume_34244078; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A85E0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8628, true);
            ctx.R14 = 0x020A85EF;
            Recomp.PushActiveCall(0x020A85EE);
            Funcs.FUN_020A8628(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A85EE)) return;
        _resume_34244078:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A85E0, 4, true);
            ctx.R0 = Loads.Word(ctx.R5 + 36);
            ctx.R7 = Loads.Word(ctx.R5 + 20);
            uint _a_34244084 = ctx.R0;
            ctx.Z = _a_34244084 == 0;
            // The index is the +36 word minus one, or 0 when that word is 0, so it never wraps
            // below zero. For example, +36 = 3 gives index 2 and +36 = 0 gives index 0.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A85FA, true); goto _resume_34244090; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A85E0, 2, true);
            ctx.R0 = ctx.R0 - 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A85FC, true); goto _resume_34244092;
        _resume_34244090:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A85E0, 1, true);
            ctx.R0 = 0;
        _resume_34244092:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A85E0, 2, true) + CPUTiming.FetchCycles(0x020A8600, 5, true);
            // The entry address is R6 = (+88 word) + 52 + index * 8, so index 2 gives the +88 word
            // plus 68. It is passed to FUN_020A8BA0 in R0.
            ctx.R1 = Loads.Word(ctx.R5 + 88);
            ctx.R0 = ctx.R0 << 3;
            ctx.R1 = ctx.R1 + 52;
            ctx.R6 = ctx.R1 + ctx.R0;
            uint _a_34244102 = ctx.R6;
            uint _b_34244102 = 0;
            uint _r_34244102 = _a_34244102 + _b_34244102;
            ctx.N = (int)_r_34244102 < 0; ctx.Z = _r_34244102 == 0;
            ctx.C = _r_34244102 < _a_34244102;
            ctx.V = (int)((_a_34244102 ^ _r_34244102) & (_b_34244102 ^ _r_34244102)) < 0;
            ctx.R0 = _r_34244102;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8BA0, true);
            ctx.R14 = 0x020A860B;
            Recomp.PushActiveCall(0x020A860A);
            Funcs.FUN_020A8BA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A860A)) return;
        _resume_34244106:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8600, 2, true);
            // The result is kept in R4 and returned. Zero skips FUN_020A87B4; otherwise that call
            // gets R0 = result, R1 = the +20 word, R2 = the object and R3 = the entry address.
            uint _r_34244112 = ctx.R0;
            ctx.Z = _r_34244112 == 0;
            ctx.R4 = _r_34244112;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8618, true); goto _resume_34244120; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8600, 5, true);
            ctx.R1 = ctx.R7;
            ctx.R2 = ctx.R5;
            uint _a_34244124 = ctx.R6;
            uint _b_34244124 = 0;
            uint _r_34244124 = _a_34244124 + _b_34244124;
            ctx.N = (int)_r_34244124 < 0; ctx.Z = _r_34244124 == 0;
            ctx.C = _r_34244124 < _a_34244124;
            ctx.V = (int)((_a_34244124 ^ _r_34244124) & (_b_34244124 ^ _r_34244124)) < 0;
            ctx.R3 = _r_34244124;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A87B4, true);
            ctx.R14 = 0x020A8619;
            Recomp.PushActiveCall(0x020A8618);
            Funcs.FUN_020A87B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A8618)) return;
        _resume_34244120:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8600, 3, true);
            // When the +88 word is nonzero, stores at result + 32 the value result + (entry - +88
            // word), which equals result + 52 + index * 8. Index 2 stores result + 68. This block
            // is also reached when the result is zero.
            ctx.R0 = Loads.Word(ctx.R5 + 88);
            uint _a_34244136 = ctx.R0;
            ctx.Z = _a_34244136 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8624, true); goto _resume_34244132; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8600, 1, true) + CPUTiming.FetchCycles(0x020A8620, 2, true);
            ctx.R0 = ctx.R6 - ctx.R0;
            ctx.R0 = ctx.R4 + ctx.R0;
            Memory.Write32(ctx.R4 + 32, ctx.R0);
        _resume_34244132:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A8620, 2, true);
            uint _a_34244140 = ctx.R4;
            uint _b_34244140 = 0;
            uint _r_34244140 = _a_34244140 + _b_34244140;
            ctx.N = (int)_r_34244140 < 0; ctx.Z = _r_34244140 == 0;
            ctx.C = _r_34244140 < _a_34244140;
            ctx.V = (int)((_a_34244140 ^ _r_34244140) & (_b_34244140 ^ _r_34244140)) < 0;
            ctx.R0 = _r_34244140;
            uint _sp_34244156 = ctx.R13;
            uint _b_34244156 = _sp_34244156;
            ctx.R3 = Memory.Read32(_b_34244156);
            ctx.R4 = Memory.Read32(_b_34244156 + 4);
            ctx.R5 = Memory.Read32(_b_34244156 + 8);
            ctx.R6 = Memory.Read32(_b_34244156 + 12);
            ctx.R7 = Memory.Read32(_b_34244156 + 16);
            uint _t_34244156 = Memory.Read32(_b_34244156 + 20);
            uint _st_34244156 = _b_34244156;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_st_34244156, 6, false);
            ctx.R13 = _sp_34244156 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t_34244156, (_t_34244156 & 1) != 0);
            // The dispatch matches FUN_020A85B0. The entry-LR target returns normally, listed
            // return points re-enter, targets in the checked range throw JumpError, and all others
            // go through IndirectJump and TailJump.
            if ((_t_34244156 & 0xfffffffe) == _tramp_target) goto _restore_cpsr;
            switch (_t_34244156 & 0xfffffffe) {
                case 0x020A85EE: goto _resume_34244078;
                case 0x020A85FA: goto _resume_34244090;
                case 0x020A85FC: goto _resume_34244092;
                case 0x020A8618: goto _resume_34244120;
                case 0x020A8624: goto _resume_34244132;
            }
            if ((_t_34244156 & 0xfffffffe) - 0x020A85DE < 0x4A) throw Recomp.JumpError("FUN_020A85DC", 0x020A8626, _t_34244156);
            uint _clr_34244156 = ctx.R14;
            Recomp.IndirectJump(ctx, _t_34244156);
            Recomp.TailJump(ctx, _clr_34244156, _tramp_target);
        _restore_cpsr:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t_34244156 & 1u) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Writes 1 to the byte at +84 of the object in R0, then calls itself on the object named
        /// by the +28 word until that link is zero. For example, with A.+28 = B and B.+28 = 0, both
        /// bytes are set and the routine returns R0 = 0. Each level adds a C# call and an 8-byte
        /// guest frame.
        /// </summary>
        public static void FUN_020A8628(RecompContext ctx) {
            Recomp.NoteEntry(0x020A8628);
            uint _tramp_target = ctx.R14 & 0xfffffffeu;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A863C)) goto _resume_34244156;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8620, 8, true);
            Recomp.NoteBlock(ctx, 0x020A8628); 
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A8628);
            // Pushes R3 and LR and lowers SP by 8.
            uint _sp_34244136 = ctx.R13;
            uint _b_34244136 = _sp_34244136 - 0x8;
            Memory.Write32(_b_34244136, ctx.R3);
            Memory.Write32(_b_34244136 + 4, ctx.R14);
            uint _st_34244136 = _b_34244136;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_st_34244136, 2, true);
            ctx.R13 = _sp_34244136 - 8;
            ctx.R1 = ctx.R0;
            // The link is read through R0 before the byte write. The write then goes through a
            // copy in R1, which leaves R0 free to carry the link into the next call.
            ctx.R0 = Loads.Word(ctx.R0 + 28);
            ctx.R2 = 1;
            ctx.R1 = ctx.R1 + 84;
            Memory.Write8(ctx.R1, (byte)ctx.R2);
            uint _a_34244144 = ctx.R0;
            uint _b_34244144 = 0;
            uint _d_34244144 = _a_34244144 - _b_34244144;
            ctx.N = (int)_d_34244144 < 0; ctx.Z = _d_34244144 == 0;
            ctx.C = _a_34244144 >= _b_34244144;
            ctx.V = (int)((_a_34244144 ^ _b_34244144) & (_a_34244144 ^ _d_34244144)) < 0;
            // A zero link ends the walk. Otherwise the self-call returns to 0x020A863C through LR
            // 0x020A863D, the same label the zero case jumps to.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A863C, true); goto _resume_34244156; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8620, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8628, true);
            ctx.R14 = 0x020A863D;
            Recomp.PushActiveCall(0x020A863C);
            Funcs.FUN_020A8628(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A863C)) return;
        _resume_34244156:
            uint _t_34244140;
            // Every path to _restore_cpsr passes through the assignment of _t_34244140 inside this
            // block. The popped target chooses a normal return, a re-entry, a JumpError, or
            // IndirectJump followed by TailJump.
            do {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A8620, 1, true);
            uint _sp_34244140 = ctx.R13;
            uint _b_34244140 = _sp_34244140;
            ctx.R3 = Memory.Read32(_b_34244140);
            _t_34244140 = Memory.Read32(_b_34244140 + 4);
            uint _st_34244140 = _b_34244140;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_st_34244140, 2, false);
            ctx.R13 = _sp_34244140 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t_34244140, (_t_34244140 & 1) != 0);
            if ((_t_34244140 & 0xfffffffe) == _tramp_target) goto _restore_cpsr;
            // A target of 0x020A863C jumps back to the label before the block and pops another
            // 8-byte frame.
            if ((_t_34244140 & 0xfffffffe) == 0x020A863C) goto _resume_34244156;
            if ((_t_34244140 & 0xfffffffe) - 0x020A862A < 0x14) throw Recomp.JumpError("FUN_020A8628", 0x020A863C, _t_34244140);
            uint _clr_34244140 = ctx.R14;
            Recomp.IndirectJump(ctx, _t_34244140);
            Recomp.TailJump(ctx, _clr_34244140, _tramp_target);
            } while (false);
        _restore_cpsr:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t_34244140 & 1u) << 5), 0xFF);
            return;
        }
    }
}

#pragma warning restore CS0164, CS8981

/*
 * Runs the Thumb routine at 0x020A80F4 on the registers in ctx, with R0 pointing at an object that
 * R5 keeps for the whole call. It first calls FUN_020A4174 on the field at +68 with a constant in
 * R1. It then twice fills a scratch area in its 40-byte frame (sp+24, then sp+8) through
 * FUN_020A8058, passes it with the field at +32 or +44 to FUN_020A806C, and hands it to
 * FUN_020A8000. A two-word record at sp+0 goes with the field at +56 to FUN_020A4678 and then
 * alone to FUN_020A414C. Finally the pointers at +24 and +28 are each released through a count at
 * +4 and set to zero.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Entry 0x020A80F4

        public static void FUN_020A80F4(RecompContext ctx) {
            // _entry is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped return address against it to tell a plain return from a jump
            // elsewhere.
            Recomp.NoteEntry(34242804);
            uint _entry = ctx.R14 & ~1u;
            // When an unwind is being resumed, each TakePendingResume tests one return point and
            // the first match jumps straight to the code after that call, skipping the prologue
            // and the stack setup below.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34242818)) goto Block_34242818;
                if (Recomp.TakePendingResume(34242826)) goto Block_34242826;
                if (Recomp.TakePendingResume(34242840)) goto Block_34242840;
                if (Recomp.TakePendingResume(34242846)) goto Block_34242846;
                if (Recomp.TakePendingResume(34242854)) goto Block_34242854;
                if (Recomp.TakePendingResume(34242866)) goto Block_34242866;
                if (Recomp.TakePendingResume(34242872)) goto Block_34242872;
                if (Recomp.TakePendingResume(34242892)) goto Block_34242892;
                if (Recomp.TakePendingResume(34242898)) goto Block_34242898;
                if (Recomp.TakePendingResume(34242924)) goto Block_34242924;
                if (Recomp.TakePendingResume(34242928)) goto Block_34242928;
                if (Recomp.TakePendingResume(34242956)) goto Block_34242956;
                if (Recomp.TakePendingResume(34242960)) goto Block_34242960;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34242784, 6, true) + CPUTiming.FetchCycles(34242816, 1, true);
            Recomp.NoteBlock(ctx, 34242804);
            // This is the only place in the routine where pending scheduler events are handled;
            // blocks entered by a resume or a branch do not check again.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34242804);
            {
                // Stores four words below sp with the lowest register at the lowest address: for
                // sp = X, R4 goes to X-16 and R14 to X-4. SequentialSaving is then subtracted as a
                // credit for the four sequential writes.
                uint _sp = ctx.R13; // push {r4, r5, r6, r14}
                uint _addr = _sp - 16;
                Write32(_addr, ctx.R4);
                Write32(_addr + 4, ctx.R5);
                Write32(_addr + 8, ctx.R6);
                Write32(_addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
                ctx.R13 = _sp - 16;
            }
            // The 40 bytes of locals hold the two-word record at sp+0, one scratch area at sp+8
            // and one at sp+24, each 16 bytes at most.
            ctx.R13 = ctx.R13 - 40; // sub r13, r13, #40
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34242964); // ldr r1, =0x021A75F8
            ctx.R1 = 0x021A75F8;
            // R5 keeps the object pointer across every call below; R4, R5 and R6 were saved by the
            // push so the caller's values come back at the pop.
            ctx.R5 = ctx.R0;
            {
                // Argument R0 becomes object+68; the add also sets N, Z, C and V in full, as the
                // Thumb add does.
                uint _a = ctx.R0;
                uint _b = 68;
                uint _res = _a + _b;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _a;
                ctx.V = ((_a ^ _res) & (_b ^ _res)) >> 31 != 0;
                ctx.R0 = _res;
            }
            // Each direct call follows the same pattern: R14 gets the return label with bit 0 set,
            // the call is bracketed by PushActiveCall/PopActiveCall, and if an unwind is in
            // progress and cannot resume at this label the routine returns at once.
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548, true); // bl 20A4174h
            // 34242819 is Block_34242818 (0x020A8102) with bit 0 set, marking a return into Thumb
            // code.
            ctx.R14 = 34242819;
            Recomp.PushActiveCall(34242818);
            FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34242818)) return;
Block_34242818:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242816, 4, true); // add r6, r13, #24 (18h)
            // R6 points at the scratch area at sp+24 and stays valid across the next three calls
            // because the callees keep R6.
            ctx.R6 = ctx.R13 + 24;
            {
                uint _a = ctx.R6;
                uint _b = 0;
                uint _res = _a + _b;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _a;
                ctx.V = ((_a ^ _res) & (_b ^ _res)) >> 31 != 0;
                ctx.R0 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34242648, true); // bl 20A8058h
            ctx.R14 = 34242827;
            Recomp.PushActiveCall(34242826);
            FUN_020A8058(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34242826)) return;
Block_34242826:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242816, 7, true); // add r0, r5, #32 (20h)
            // Arguments for FUN_020A806C: R0 = object+32, R1 = 0, R2 = the scratch area at sp+24.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 32;
            ctx.R1 = 0;
            {
                uint _a = ctx.R6;
                uint _b = 0;
                uint _res = _a + _b;
                ctx.C = _res < _a;
                ctx.V = ((_a ^ _res) & (_b ^ _res)) >> 31 != 0;
                ctx.R2 = _res;
                // The zero moved into R4 is later stored as the second word of the record at sp+4;
                // N and Z come from this move, while C and V are left from the preceding add.
                uint _val = 0;
                ctx.N = (int)_val < 0;
                ctx.Z = _val == 0;
                ctx.R4 = _val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34242668, true); // bl 20A806Ch
            ctx.R14 = 34242841;
            Recomp.PushActiveCall(34242840);
            FUN_020A806C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34242840)) return;
Block_34242840:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242816, 3, true); // add r0, r6, #0 (0h)
            {
                uint _a = ctx.R6;
                uint _b = 0;
                uint _res = _a + _b;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _a;
                ctx.V = ((_a ^ _res) & (_b ^ _res)) >> 31 != 0;
                ctx.R0 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34242560, true); // bl 20A8000h
            ctx.R14 = 34242847;
            Recomp.PushActiveCall(34242846);
            FUN_020A8000(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34242846)) return;
Block_34242846:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242816, 1, true) + CPUTiming.FetchCycles(34242848, 3, true); // add r6, r13, #8 (8h)
            // Repeats the fill, FUN_020A806C, FUN_020A8000 sequence for the field at +44, using a
            // second scratch area at sp+8 held in R6.
            ctx.R6 = ctx.R13 + 8;
            {
                uint _a = ctx.R6;
                uint _b = 0;
                uint _res = _a + _b;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _a;
                ctx.V = ((_a ^ _res) & (_b ^ _res)) >> 31 != 0;
                ctx.R0 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34242648, true); // bl 20A8058h
            ctx.R14 = 34242855;
            Recomp.PushActiveCall(34242854);
            FUN_020A8058(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34242854)) return;
Block_34242854:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242848, 6, true); // add r0, r5, #44 (2Ch)
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 44;
            ctx.R1 = 0;
            {
                uint _a = ctx.R6;
                uint _b = 0;
                uint _res = _a + _b;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _a;
                ctx.V = ((_a ^ _res) & (_b ^ _res)) >> 31 != 0;
                ctx.R2 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34242668, true); // bl 20A806Ch
            ctx.R14 = 34242867;
            Recomp.PushActiveCall(34242866);
            FUN_020A806C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34242866)) return;
Block_34242866:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242848, 3, true); // add r0, r6, #0 (0h)
            ctx.R0 = ctx.R6;
            {
                uint _a = ctx.R0;
                uint _b = 0;
                uint _res = _a + _b;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _a;
                ctx.V = ((_a ^ _res) & (_b ^ _res)) >> 31 != 0;
                ctx.R0 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34242560, true); // bl 20A8000h
            ctx.R14 = 34242873;
            Recomp.PushActiveCall(34242872);
            FUN_020A8000(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34242872)) return;
Block_34242872:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242848, 4, true) + CPUTiming.FetchCycles(34242880, 6, true);
            // The constant comes from the literal pool word at 0x020A8198, so a word-read cost is
            // charged before it is loaded.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34242968); // ldr r0, =0x01000001 (1000001h)
            ctx.R0 = 16777217;
            {
                // Builds the two-word record at sp: sp+0 gets the constant in R0 and sp+4 gets R4,
                // which still holds the zero set earlier.
                uint _sp = ctx.R13; // str r4, [r13, #4]
                uint _addr = _sp + 4;
                Write32(_addr, ctx.R4);
                _addr = _sp;
                Write32(_addr, ctx.R0);
            }
            ctx.R0 = ctx.R5;
            // R4 keeps the record's address so it can be passed again after FUN_020A4678 returns;
            // R0 = object+56, R1 = 0, R2 = the record.
            ctx.R4 = ctx.R13;
            ctx.R0 = ctx.R0 + 56;
            ctx.R1 = 0;
            {
                uint _a = ctx.R4;
                uint _b = 0;
                uint _res = _a + _b;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _a;
                ctx.V = ((_a ^ _res) & (_b ^ _res)) >> 31 != 0;
                ctx.R2 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34227832, true); // bl 20A4678h
            ctx.R14 = 34242893;
            Recomp.PushActiveCall(34242892);
            FUN_020A4678(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34242892)) return;
Block_34242892:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242880, 3, true); // add r0, r4, #0 (0h)
            {
                uint _a = ctx.R4;
                uint _b = 0;
                uint _res = _a + _b;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _a;
                ctx.V = ((_a ^ _res) & (_b ^ _res)) >> 31 != 0;
                ctx.R0 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508, true); // bl 20A414Ch
            ctx.R14 = 34242899;
            Recomp.PushActiveCall(34242898);
            FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34242898)) return;
Block_34242898:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242880, 3, true); // ldr r1, [r5, #24] (18h)
            // A zero pointer at object+24 skips the whole release, including the store of zero at
            // Block_34242924.
            ctx.R1 = Word((ctx.R5) + 24);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34242928, true); // beq 20A8170h
                goto Block_34242928;
            }
            // Decrements the word at +4 of the pointee and writes it back, then reloads both the
            // pointer and the count: a count of 1 drops to 0 and the call below runs, while a
            // count of 3 drops to 2 and the call is skipped.
            Scheduler.Cycles += CPUTiming.FetchCycles(34242880, 4, true) + CPUTiming.FetchCycles(34242912, 3, true); // ldr r0, [r1, #4] (4h)
            ctx.R0 = Word((ctx.R1) + 4);
            ctx.R0 = ctx.R0 - 1;
            Write32((ctx.R1) + 4, ctx.R0);
            ctx.R0 = Word((ctx.R5) + 24);
            ctx.R1 = Word((ctx.R0) + 4);
            {
                uint _a = ctx.R1;
                uint _b = 0;
                uint _res = _a - _b;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _res)) >> 31 != 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34242924, true); // bne 20A816Ch
                goto Block_34242924;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34242912, 3, true); // ldr r1, [r0, #0] (0h)
            // The pointee's first word points at a table whose word at +8 is the function to call;
            // R0 still holds the pointee, so it is that function's argument.
            ctx.R1 = Word((ctx.R0) + 0);
            ctx.R1 = Word((ctx.R1) + 8);
            uint _target = ctx.R1;
            ctx.R14 = 34242925;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0); // blx r1
            ctx.R14 = 34242925;
            // LookupFunc maps the loaded address to a recompiled function; unlike the direct calls
            // there is no PushActiveCall here, but an unwind can still resume at Block_34242924.
            Recomp.LookupFunc(_target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34242924)) return;
Block_34242924:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242912, 2, true); // mov r0, #0 (0h)
            // The field is cleared whether or not the count reached zero, so this object drops its
            // reference either way.
            ctx.R0 = 0;
            Write32((ctx.R5) + 24, ctx.R0);
Block_34242928:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242912, 3, true); // ldr r1, [r5, #28] (1Ch)
            // The same release sequence for the pointer at object+28, ending at Block_34242956.
            ctx.R1 = Word((ctx.R5) + 28);
            {
                uint _a = ctx.R1;
                uint _b = 0;
                uint _res = _a - _b;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _res)) >> 31 != 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34242960, true); // beq 20A8190h
                goto Block_34242960;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34242912, 1, true);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34242960, true); // beq 20A8190h
                goto Block_34242960;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34242912, 4, true) + CPUTiming.FetchCycles(34242944, 3, true); // ldr r0, [r1, #4] (4h)
            ctx.R0 = Word((ctx.R1) + 4);
            ctx.R0 = ctx.R0 - 1;
            Write32((ctx.R1) + 4, ctx.R0);
            ctx.R0 = Word((ctx.R5) + 28);
            ctx.R1 = Word((ctx.R0) + 4);
            {
                uint _a = ctx.R1;
                uint _b = 0;
                uint _res = _a - _b;
                ctx.N = (int)_res < 0;
                ctx.Z = _res == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _res)) >> 31 != 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34242956, true); // bne 20A818Ch
                goto Block_34242956;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34242944, 3, true); // ldr r1, [r0, #0] (0h)
            ctx.R1 = Word((ctx.R0) + 0);
            ctx.R1 = Word((ctx.R1) + 8);
            uint _target2 = ctx.R1;
            ctx.R14 = 34242957;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target2, (_target2 & 1) != 0); // blx r1
            ctx.R14 = 34242957;
            Recomp.LookupFunc(_target2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34242956)) return;
Block_34242956:
            Scheduler.Cycles += CPUTiming.FetchCycles(34242944, 2, true); // mov r0, #0 (0h)
            {
                // The Thumb mov sets N and Z from the zero, so Z is left set here.
                uint _v = 0;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0;
                ctx.R0 = _v;
            }
            Write32((ctx.R5) + 28, ctx.R0);
Block_34242960:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34242944, 2, true);
            {
                // Frees the 40 bytes of locals so that sp points back at the four pushed words.
                uint _sp = ctx.R13; // add r13, r13, #40 (28h)
                uint _res = _sp + 40;
                ctx.R13 = _res;
            }
            uint _pcv;
            {
                // Restores R4 to R6 and reads the saved return address into _pcv rather than into
                // R14.
                uint _sp = ctx.R13; // pop {r4, r5, r6, r14}
                uint _addr = _sp;
                ctx.R4 = Read32(_addr);
                ctx.R5 = Read32(_addr + 4);
                ctx.R6 = Read32(_addr + 8);
                uint _tmp = Read32(_addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
                ctx.R13 = _sp + 16;
                _pcv = _tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pcv, (_pcv & 1) != 0);
                // The common case, a return to the caller, skips the switch and goes straight to
                // the CPSR update. A target that is one of this routine's labels jumps there. Any
                // other address inside the routine raises a jump error; one outside it is
                // dispatched through IndirectJump and TailJump with the saved R14.
                if ((_pcv & ~1u) != _entry) {
                    switch (_pcv & ~1u) {
                        case 34242924 : goto Block_34242924;
                        case 34242928 : goto Block_34242928;
                        case 34242956 : goto Block_34242956;
                        case 34242960 : goto Block_34242960;
                        default:
                            // The range 34242806 up to 34242972 covers 0x020A80F6 through
                            // 0x020A819B, the bytes of this routine after its first instruction.
                            if ((_pcv & ~1u) >= 34242806u && (_pcv & ~1u) < 34242972u) throw Recomp.JumpError("FUN_020A80F4", 34242962, _pcv);
                            {
                                var _saved = ctx.R14;
                                Recomp.IndirectJump(ctx, _pcv);
                                Recomp.TailJump(ctx, _saved, _entry);
                            }
                            break;
                    }
                }
            }
            // Sets the Thumb bit, CPSR bit 5 (0x20), from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pcv & 1) << 5), 0xFF);
            return;
        }
    }
}

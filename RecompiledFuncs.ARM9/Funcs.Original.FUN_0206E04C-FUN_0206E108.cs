/*
 * Four routines that each take an object address in R0 and run a teardown sequence on it through
 * the emulated ARM register context. Each one stores a constant word at the object's first word.
 * Each one stores zero through the pointer held at object+8. Each one returns the object address
 * in R0. Two of them first walk an array of 48-byte entries. Register values, flags, the stack in
 * emulated memory, the shared Cycles counter and the scheduler's resume state persist across every
 * nested call. Each nested call is bracketed by PushActiveCall/PopActiveCall and a TryResumeAt
 * check. When a frame is re-entered with a pending resume, it jumps straight to the label after
 * the matching call.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0206E04C(RecompContext ctx) {
            NoteEntry(34005068);
            uint ret = ctx.R14 & ~1u;
            if (HasPendingResume) {
                // Each resume key is the address of the label right after a call. A pending resume
                // matching one of these skips the prologue and continues just after that call.
                if (TakePendingResume(34005090)) goto L0;
                if (TakePendingResume(34005096)) goto L1;
                if (TakePendingResume(34005116)) goto L2;
            }
            Cycles += FetchCycles(34005056, 7, true);
            NoteBlock(ctx, 34005068);
            // Scheduler events run once the accumulated cycle count reaches NextEvent, before any
            // register or memory work in this block.
            if (Cycles >= NextEvent) HandleEvents(ctx, 34005068);
            // Pushes R3, R4, R5 and the return address in ascending address order and lowers SP by
            // 16. The epilogue pops the same four words from the same offsets.
            uint spBase = ctx.R13;
            uint sp = spBase - 16;
            Write32(sp, ctx.R3);
            Write32(sp + 4, ctx.R4);
            Write32(sp + 8, ctx.R5);
            Write32(sp + 12, ctx.R14);
            Cycles -= SequentialSaving(sp, 4, true);
            ctx.R13 = spBase - 16;
            ctx.R5 = ctx.R0;
            Cycles += ReadWordCycles(34005128);
            ctx.R0 = 34606212;
            // R5 keeps the object address for the rest of the function. The constant is stored
            // over the object's first word before anything else is read.
            Write32(ctx.R5, ctx.R0);
            ctx.R0 = Word(ctx.R5 + 36);
            uint _subSet;
            uint _subRes;
            _subSet = 0;
            // Compares the word at object+36 with zero. If it is zero, both calls and the
            // FUN_0206C8DC step are skipped and control goes straight to the epilogue at L2.
            _subRes = ctx.R0 - _subSet;
            ctx.Z = _subRes == 0;
            ctx.C = ctx.R0 >= _subSet;
            ctx.V = (int)((ctx.R0 ^ _subSet) & (ctx.R0 ^ _subRes)) < 0;
            if (ctx.Z) {
                Cycles += JumpCycles(34005116, true);
                goto L2;
            }
            Cycles += FetchCycles(34005056, 3, true) + FetchCycles(34005088, 1, true);
            ctx.R0 = 27;
            uint _mn;
            uint _mrs;
            _mrs = ctx.R0;
            // The MVN of 27 yields 0xFFFFFFE4, which is -28 as a signed value. That value is the
            // argument passed to FUN_02026998.
            _mn = ~_mrs;
            ctx.N = (int)_mn < 0;
            ctx.Z = _mn == 0;
            ctx.R0 = _mn;
            Cycles += JumpCycles(33712536, true);
            // The link value 34005091 is the resume label 34005090 with bit 0 set. The epilogue
            // masks bit 0 off when comparing a popped target with ret.
            ctx.R14 = 34005091;
            PushActiveCall(34005090);
            FUN_02026998(ctx);
            PopActiveCall();
            // While an unwind is in progress and this call site is not the resume target, the
            // frame returns at once without running its epilogue.
            if (IsUnwinding && !TryResumeAt(34005090)) return;
L0:
            Cycles += FetchCycles(34005088, 3, true);
            // Adding zero is a flag-setting register copy. C and V always come out false, while N
            // and Z reflect the value. Here it moves FUN_02026998's result into R4 so it survives
            // the next call.
            uint _addAdd;
            uint _addRes;
            _addAdd = 0;
            _addRes = ctx.R0 + _addAdd;
            ctx.N = (int)_addRes < 0;
            ctx.Z = _addRes == 0;
            ctx.C = _addRes < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ _addRes) & (_addAdd ^ _addRes)) < 0;
            ctx.R4 = _addRes;
            Cycles += JumpCycles(33713668, true);
            ctx.R14 = 34005097;
            PushActiveCall(34005096);
            FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34005096)) return;
L1:
            Cycles += FetchCycles(34005088, 6, true);
            ctx.R1 = 28;
            // Writes 28 and then 1 into the first two words at the address FUN_02026E04 returned
            // in R0.
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            Write32(ctx.R0 + 4, ctx.R1);
            // Only the result kept in R4 decides whether FUN_0206C8DC runs. A zero result jumps to
            // the epilogue.
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z) {
                Cycles += JumpCycles(34005116, true);
                goto L2;
            }
            Cycles += FetchCycles(34005088, 4, true);
            // FUN_0206C8DC receives R0 = the saved FUN_02026998 result and R1 = the word at
            // object+36, re-read from the object.
            ctx.R1 = Word(ctx.R5 + 36);
            uint _addAdd2;
            uint _addRes2;
            _addAdd2 = 0;
            _addRes2 = ctx.R4 + _addAdd2;
            ctx.N = (int)_addRes2 < 0;
            ctx.Z = _addRes2 == 0;
            ctx.C = _addRes2 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ _addRes2) & (_addAdd2 ^ _addRes2)) < 0;
            ctx.R0 = _addRes2;
            Cycles += JumpCycles(33999068, true);
            ctx.R14 = 34005117;
            PushActiveCall(34005116);
            FUN_0206C8DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34005116)) return;
L2:
            uint _tgt;
            // The loop lets a popped return target equal to L2's own address rerun the epilogue
            // instead of leaving the function.
            while (true) {
                Cycles += 1 + FetchCycles(34005088, 2, true) + FetchCycles(34005120, 3, true);
                // Loads the pointer stored at object+8 and clears the word it points to. The
                // object address is then copied back into R0 as the return value.
                ctx.R0 = Word(ctx.R5 + 8);
                ctx.R1 = 0;
                Write32(ctx.R0, ctx.R1);
                uint _addAdd3;
                uint _addRes3;
                _addAdd3 = 0;
                _addRes3 = ctx.R5 + _addAdd3;
                ctx.N = (int)_addRes3 < 0;
                ctx.Z = _addRes3 == 0;
                ctx.C = _addRes3 < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ _addRes3) & (_addAdd3 ^ _addRes3)) < 0;
                ctx.R0 = _addRes3;
                uint spBase2 = ctx.R13;
                uint sp2 = spBase2;
                ctx.R3 = Read32(sp2);
                ctx.R4 = Read32(sp2 + 4);
                ctx.R5 = Read32(sp2 + 8);
                _tgt = Read32(sp2 + 12);
                Cycles -= SequentialSaving(sp2, 4, false);
                ctx.R13 = spBase2 + 16;
                Cycles += JumpCycles(_tgt, (_tgt & 1) != 0);
                // The unsigned subtraction wraps targets below 34005070 to huge values, so one
                // compare covers both bounds. Any target from 34005070 up to 34005131 that is not
                // L2 raises JumpError. Targets outside that range go through IndirectJump and
                // TailJump.
                if ((_tgt & ~1u) != ret) {
                    if ((_tgt & ~1u) == 34005116) continue;
                    if ((_tgt & ~1u) - 34005070u < 62) throw JumpError("FUN_0206E04C", 34005124, _tgt);
                    { uint _ret = ctx.R14; IndirectJump(ctx, _tgt); TailJump(ctx, _ret, ret); }
                }
                break;
            }
            // Copies bit 0 of the return address into the CPSR T bit (bit 5), so the caller
            // continues in the instruction set its return address names.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_tgt & 1) << 5), 255);
        }

        public static void FUN_0206E08C(RecompContext ctx) {
            NoteEntry(34005132);
            uint ret = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(34005148)) goto L0;
                if (TakePendingResume(34005162)) goto L1;
                if (TakePendingResume(34005164)) goto L2;
                if (TakePendingResume(34005176)) goto L3;
                if (TakePendingResume(34005188)) goto L4;
            }
            Cycles += FetchCycles(34005120, 8, true);
            NoteBlock(ctx, 34005132);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34005132);
            // Saves R3 through R7 and the return address (24 bytes). R4 serves as the loop index,
            // R6 as the entry stride and R7 as a constant zero argument.
            uint spBase = ctx.R13;
            uint sp = spBase - 24;
            Write32(sp, ctx.R3);
            Write32(sp + 4, ctx.R4);
            Write32(sp + 8, ctx.R5);
            Write32(sp + 12, ctx.R6);
            Write32(sp + 16, ctx.R7);
            Write32(sp + 20, ctx.R14);
            Cycles -= SequentialSaving(sp, 6, true);
            ctx.R13 = spBase - 24;
            ctx.R5 = ctx.R0;
            Cycles += ReadWordCycles(34005192);
            // After the constant is written, the loop starts at L2 with index 0, so its bound is
            // checked before the first call.
            ctx.R0 = 34606256;
            ctx.R4 = 0;
            Write32(ctx.R5, ctx.R0);
            ctx.R7 = ctx.R4;
            ctx.R6 = 48;
            Cycles += JumpCycles(34005164, true);
            goto L2;
L0:
            Cycles += FetchCycles(34005120, 2, true) + FetchCycles(34005152, 5, true);
            NoteBlock(ctx, 34005148);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34005148);
            ctx.R0 = ctx.R4;
            ctx.R1 = Word(ctx.R5 + 64);
            // Entry address = word at object+64 + 48 × index, wrapping modulo 2^32. For index 2
            // that is base + 96. FUN_0206A638 receives it in R0 and zero in R1.
            uint _muls = ctx.R6 * ctx.R0;
            ctx.R0 = _muls;
            ctx.R0 = ctx.R1 + ctx.R0;
            uint _addAdd;
            uint _addRes;
            _addAdd = 0;
            _addRes = ctx.R7 + _addAdd;
            ctx.N = (int)_addRes < 0;
            ctx.Z = _addRes == 0;
            ctx.C = _addRes < ctx.R7;
            ctx.V = (int)((ctx.R7 ^ _addRes) & (_addAdd ^ _addRes)) < 0;
            ctx.R1 = _addRes;
            Cycles += JumpCycles(33990200, true);
            ctx.R14 = 34005163;
            PushActiveCall(34005162);
            FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34005162)) return;
L1:
            Cycles += FetchCycles(34005152, 1, true);
            // Advances the index after each FUN_0206A638 call returns or is resumed into.
            ctx.R4 += 1;
L2:
            Cycles += FetchCycles(34005152, 3, true);
            ctx.R0 = Word(ctx.R5 + 68);
            uint _subSet;
            uint _subRes;
            _subSet = ctx.R0;
            // The loop continues while the index is unsigned-less than the count at object+68,
            // which is when C is clear. A count of 0 skips the loop entirely. A count of 3 calls
            // FUN_0206A638 for base, base+48 and base+96.
            _subRes = ctx.R4 - _subSet;
            ctx.N = (int)_subRes < 0;
            ctx.Z = _subRes == 0;
            ctx.C = ctx.R4 >= _subSet;
            ctx.V = (int)((ctx.R4 ^ _subSet) & (ctx.R4 ^ _subRes)) < 0;
            if (!ctx.C) {
                Cycles += JumpCycles(34005148, true);
                goto L0;
            }
            Cycles += FetchCycles(34005152, 3, true);
            // After the loop, the array base at object+64 is passed to FUN_02026CE8.
            ctx.R0 = Word(ctx.R5 + 64);
            Cycles += JumpCycles(33713384, true);
            ctx.R14 = 34005177;
            PushActiveCall(34005176);
            FUN_02026CE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34005176)) return;
L3:
            Cycles += FetchCycles(34005152, 4, true) + FetchCycles(34005184, 2, true);
            // Clears the word pointed to by object+8, then passes the object in R0 to
            // FUN_0205799C.
            ctx.R0 = Word(ctx.R5 + 8);
            ctx.R1 = 0;
            Write32(ctx.R0, ctx.R1);
            uint _addAdd2;
            uint _addRes2;
            _addAdd2 = 0;
            _addRes2 = ctx.R5 + _addAdd2;
            ctx.N = (int)_addRes2 < 0;
            ctx.Z = _addRes2 == 0;
            ctx.C = _addRes2 < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ _addRes2) & (_addAdd2 ^ _addRes2)) < 0;
            ctx.R0 = _addRes2;
            Cycles += JumpCycles(33913244, true);
            ctx.R14 = 34005189;
            PushActiveCall(34005188);
            FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34005188)) return;
L4:
            Cycles += 1 + FetchCycles(34005184, 2, true);
            uint _addAdd3;
            uint _addRes3;
            _addAdd3 = 0;
            _addRes3 = ctx.R5 + _addAdd3;
            ctx.N = (int)_addRes3 < 0;
            ctx.Z = _addRes3 == 0;
            ctx.C = _addRes3 < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ _addRes3) & (_addAdd3 ^ _addRes3)) < 0;
            // The object address is placed back in R0 as the result before the saved registers are
            // popped.
            ctx.R0 = _addRes3;
            uint spBase2 = ctx.R13;
            uint sp2 = spBase2;
            ctx.R3 = Read32(sp2);
            ctx.R4 = Read32(sp2 + 4);
            ctx.R5 = Read32(sp2 + 8);
            ctx.R6 = Read32(sp2 + 12);
            ctx.R7 = Read32(sp2 + 16);
            uint _tgt = Read32(sp2 + 20);
            Cycles -= SequentialSaving(sp2, 6, false);
            ctx.R13 = spBase2 + 24;
            Cycles += JumpCycles(_tgt, (_tgt & 1) != 0);
            if ((_tgt & ~1u) != ret) {
                // A popped target equal to the loop head or the loop body resumes at that label.
                // Any other target in [34005134, 34005196) raises JumpError.
                switch (_tgt & ~1u) {
                case 34005148: goto L0;
                case 34005164: goto L2;
                }
                if ((_tgt & ~1u) - 34005134u < 62) throw JumpError("FUN_0206E08C", 34005190, _tgt);
                { uint _ret = ctx.R14; IndirectJump(ctx, _tgt); TailJump(ctx, _ret, ret); }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_tgt & 1) << 5), 255);
        }

        public static void FUN_0206E0CC(RecompContext ctx) {
            NoteEntry(34005196);
            uint ret = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(34005212)) goto L0;
                if (TakePendingResume(34005226)) goto L1;
                if (TakePendingResume(34005228)) goto L2;
                if (TakePendingResume(34005240)) goto L3;
            }
            Cycles += FetchCycles(34005184, 8, true);
            NoteBlock(ctx, 34005196);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34005196);
            uint spBase = ctx.R13;
            uint sp = spBase - 24;
            Write32(sp, ctx.R3);
            Write32(sp + 4, ctx.R4);
            Write32(sp + 8, ctx.R5);
            Write32(sp + 12, ctx.R6);
            Write32(sp + 16, ctx.R7);
            Write32(sp + 20, ctx.R14);
            Cycles -= SequentialSaving(sp, 6, true);
            ctx.R13 = spBase - 24;
            // Follows the same constant store and 48-byte entry loop as FUN_0206E08C, using the
            // fields at object+64 and object+68.
            ctx.R5 = ctx.R0;
            Cycles += ReadWordCycles(34005252);
            ctx.R0 = 34606256;
            ctx.R4 = 0;
            Write32(ctx.R5, ctx.R0);
            ctx.R7 = ctx.R4;
            ctx.R6 = 48;
            Cycles += JumpCycles(34005228, true);
            goto L2;
L0:
            Cycles += FetchCycles(34005184, 2, true) + FetchCycles(34005216, 5, true);
            NoteBlock(ctx, 34005212);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34005212);
            ctx.R0 = ctx.R4;
            ctx.R1 = Word(ctx.R5 + 64);
            uint _muls = ctx.R6 * ctx.R0;
            ctx.R0 = _muls;
            ctx.R0 = ctx.R1 + ctx.R0;
            uint _addAdd;
            uint _addRes;
            _addAdd = 0;
            _addRes = ctx.R7 + _addAdd;
            ctx.N = (int)_addRes < 0;
            ctx.Z = _addRes == 0;
            ctx.C = _addRes < ctx.R7;
            ctx.V = (int)((ctx.R7 ^ _addRes) & (_addAdd ^ _addRes)) < 0;
            ctx.R1 = _addRes;
            Cycles += JumpCycles(33990200, true);
            ctx.R14 = 34005227;
            PushActiveCall(34005226);
            FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34005226)) return;
L1:
            Cycles += FetchCycles(34005216, 1, true);
            // Advances the index once the entry call for the current index has finished.
            ctx.R4 += 1;
L2:
            Cycles += FetchCycles(34005216, 3, true);
            ctx.R0 = Word(ctx.R5 + 68);
            uint _subSet;
            uint _subRes;
            _subSet = ctx.R0;
            _subRes = ctx.R4 - _subSet;
            ctx.N = (int)_subRes < 0;
            ctx.Z = _subRes == 0;
            ctx.C = ctx.R4 >= _subSet;
            ctx.V = (int)((ctx.R4 ^ _subSet) & (ctx.R4 ^ _subRes)) < 0;
            // C clear means index < count at object+68, so the loop body runs again.
            if (!ctx.C) {
                Cycles += JumpCycles(34005212, true);
                goto L0;
            }
            Cycles += FetchCycles(34005216, 3, true);
            ctx.R0 = Word(ctx.R5 + 64);
            Cycles += JumpCycles(33713384, true);
            ctx.R14 = 34005241;
            PushActiveCall(34005240);
            FUN_02026CE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34005240)) return;
L3:
            Cycles += 1 + FetchCycles(34005216, 4, true) + FetchCycles(34005248, 1, true);
            // Unlike FUN_0206E08C, there is no call after the pointer at object+8 is cleared. The
            // function moves directly to restoring registers and returning the object in R0.
            ctx.R0 = Word(ctx.R5 + 8);
            ctx.R1 = 0;
            Write32(ctx.R0, ctx.R1);
            uint _addAdd2;
            uint _addRes2;
            _addAdd2 = 0;
            _addRes2 = ctx.R5 + _addAdd2;
            ctx.N = (int)_addRes2 < 0;
            ctx.Z = _addRes2 == 0;
            ctx.C = _addRes2 < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ _addRes2) & (_addAdd2 ^ _addRes2)) < 0;
            ctx.R0 = _addRes2;
            uint spBase2 = ctx.R13;
            uint sp2 = spBase2;
            ctx.R3 = Read32(sp2);
            ctx.R4 = Read32(sp2 + 4);
            ctx.R5 = Read32(sp2 + 8);
            ctx.R6 = Read32(sp2 + 12);
            ctx.R7 = Read32(sp2 + 16);
            uint _tgt = Read32(sp2 + 20);
            Cycles -= SequentialSaving(sp2, 6, false);
            ctx.R13 = spBase2 + 24;
            Cycles += JumpCycles(_tgt, (_tgt & 1) != 0);
            if ((_tgt & ~1u) != ret) {
                switch (_tgt & ~1u) {
                case 34005212: goto L0;
                case 34005228: goto L2;
                }
                // Targets in [34005198, 34005256) other than the two loop labels raise JumpError.
                // 34005198 + 58 = 34005256.
                if ((_tgt & ~1u) - 34005198u < 58) throw JumpError("FUN_0206E0CC", 34005248, _tgt);
                { uint _ret = ctx.R14; IndirectJump(ctx, _tgt); TailJump(ctx, _ret, ret); }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_tgt & 1) << 5), 255);
        }

        public static void FUN_0206E108(RecompContext ctx) {
            NoteEntry(34005256);
            uint ret = ctx.R14 & ~1u;
            // The only resume point is the label after FUN_0205799C. Taking it skips the prologue,
            // the pointer clear and the call.
            if (!HasPendingResume || !TakePendingResume(34005270)) {
                Cycles += FetchCycles(34005248, 7, true);
                NoteBlock(ctx, 34005256);
                if (Cycles >= NextEvent) HandleEvents(ctx, 34005256);
                // Saves R4 and the return address, then copies the object address into R4 so it
                // survives FUN_0205799C.
                uint spBase = ctx.R13;
                uint sp = spBase - 8;
                Write32(sp, ctx.R4);
                Write32(sp + 4, ctx.R14);
                Cycles -= SequentialSaving(sp, 2, true);
                ctx.R13 = spBase - 8;
                uint _addAdd;
                uint _addRes;
                _addAdd = 0;
                _addRes = ctx.R0 + _addAdd;
                ctx.C = _addRes < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ _addRes) & (_addAdd ^ _addRes)) < 0;
                ctx.R4 = _addRes;
                ctx.R1 = Word(ctx.R4 + 8);
                uint _movOp;
                uint _movRes;
                // The flag-setting move of zero leaves N clear and Z set before the zero is stored
                // through the pointer at object+8.
                _movRes = 0;
                _movOp = _movRes;
                ctx.N = (int)_movOp < 0;
                ctx.Z = _movOp == 0;
                ctx.R2 = _movOp;
                Write32(ctx.R1, ctx.R2);
                Cycles += JumpCycles(33913244, true);
                ctx.R14 = 34005271;
                PushActiveCall(34005270);
                FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34005270)) return;
            }
            Cycles += 1 + FetchCycles(34005248, 2, true);
            uint _addAdd2;
            uint _addRes2;
            _addAdd2 = 0;
            _addRes2 = ctx.R4 + _addAdd2;
            ctx.N = (int)_addRes2 < 0;
            ctx.Z = _addRes2 == 0;
            ctx.C = _addRes2 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ _addRes2) & (_addAdd2 ^ _addRes2)) < 0;
            // R0 is set to the object address kept in R4 before R4 is restored from the stack.
            ctx.R0 = _addRes2;
            uint spBase2 = ctx.R13;
            uint sp2 = spBase2;
            ctx.R4 = Read32(sp2);
            uint _tgt = Read32(sp2 + 4);
            Cycles -= SequentialSaving(sp2, 2, false);
            ctx.R13 = spBase2 + 8;
            Cycles += JumpCycles(_tgt, (_tgt & 1) != 0);
            if ((_tgt & ~1u) != ret) {
                // Targets in [34005258, 34005274) raise JumpError. Other mismatched targets are
                // dispatched through IndirectJump followed by TailJump.
                if ((_tgt & ~1u) - 34005258u < 16) throw JumpError("FUN_0206E108", 34005272, _tgt);
                { uint _ret = ctx.R14; IndirectJump(ctx, _tgt); TailJump(ctx, _ret, ret); }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_tgt & 1) << 5), 255);
        }
    }
}

/*
 * Five ARM9 routines run against the emulated CPU state in RecompContext. Each reads and writes
 * registers through ctx, reaches emulated memory through Memory and Loads, and adds fetch, load
 * and jump cycles to Scheduler.Cycles, calling Recomp.HandleEvents once the count reaches
 * Scheduler.NextEvent. FUN_0202B040 and FUN_0202B080 fill fields of the structure R0 points at and
 * return at once. FUN_0202B020, FUN_0202B05C and FUN_0202B094 push registers, make calls through
 * Funcs bracketed by Recomp.PushActiveCall and PopActiveCall, then pop the registers again. Every
 * return compares the return address with the link register captured at entry, and uses
 * IndirectJump and TailJump only when the two differ.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.RecompContext;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Pushes R3 and the return address, then calls seven routines in a fixed order. No
        /// arguments are set here, so each callee receives whatever registers the previous call
        /// left. Afterwards it pops R3 and returns through the saved address.
        /// </summary>
        public static void FUN_0202B020(RecompContext ctx) {
            Recomp.NoteEntry(33730592);
            // _lr keeps the caller's return address with bit 0 cleared. The epilogue compares the
            // popped address against it to tell an ordinary return from a changed one.
            uint _lr = ctx.R14 & ~1u;
            // A pending resume picks the label right after the matching call, so 33730598 resumes
            // at L_0202B026 after FUN_02003C30. Resuming skips the push, so the eight-byte frame
            // from the first run must still be on the stack.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33730598)) goto L_0202B026;
                if (Recomp.TakePendingResume(33730602)) goto L_0202B02A;
                if (Recomp.TakePendingResume(33730606)) goto L_0202B02E;
                if (Recomp.TakePendingResume(33730610)) goto L_0202B032;
                if (Recomp.TakePendingResume(33730614)) goto L_0202B036;
                if (Recomp.TakePendingResume(33730618)) goto L_0202B03A;
                if (Recomp.TakePendingResume(33730622)) goto L_0202B03E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33730592, 3, true);
            Recomp.NoteBlock(ctx, 33730592);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33730592);
            uint _sp = ctx.R13;
            uint _sa;
            // R3 goes at the lower address and the return address above it, the layout the pop at
            // L_0202B03E reads back.
            _sa = _sp - 8;
            Memory.Write32(_sa, ctx.R3);
            Memory.Write32(_sa + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa, 2, true);
            ctx.R13 = _sp - 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33569840, true);
            // The link value is the resume address plus one, 33730598 + 1 = 33730599. Its bit 0 is
            // the bit a return copies into the CPSR Thumb bit.
            ctx.R14 = 33730599;
            Recomp.PushActiveCall(33730598);
            Funcs.FUN_02003C30(ctx);
            Recomp.PopActiveCall();
            // If a callee is unwinding and this frame cannot resume at 33730598, the method
            // returns at once so the unwinding reaches its own caller. Otherwise execution falls
            // through to the next call.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33730598)) return;
        L_0202B026:
            Scheduler.Cycles += CPUTiming.FetchCycles(33730592, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33571612, true);
            ctx.R14 = 33730603;
            Recomp.PushActiveCall(33730602);
            Funcs.FUN_0200431C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33730602)) return;
        L_0202B02A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33730592, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33571988, true);
            ctx.R14 = 33730607;
            Recomp.PushActiveCall(33730606);
            Funcs.FUN_02004494(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33730606)) return;
        L_0202B02E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33730592, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33591672, true);
            ctx.R14 = 33730611;
            Recomp.PushActiveCall(33730610);
            Funcs.FUN_02009178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33730610)) return;
        L_0202B032:
            Scheduler.Cycles += CPUTiming.FetchCycles(33730592, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33560144, true);
            ctx.R14 = 33730615;
            Recomp.PushActiveCall(33730614);
            Funcs.FUN_02001650(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33730614)) return;
        L_0202B036:
            Scheduler.Cycles += CPUTiming.FetchCycles(33730592, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33695472, true);
            ctx.R14 = 33730619;
            Recomp.PushActiveCall(33730618);
            Funcs.FUN_020226F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33730618)) return;
        L_0202B03A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33730592, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713748, true);
            ctx.R14 = 33730623;
            Recomp.PushActiveCall(33730622);
            Funcs.FUN_02026E54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33730622)) return;
        L_0202B03E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33730592, 1, true);
            uint _sb = ctx.R13;
            uint _sc = _sb;
            ctx.R3 = Memory.Read32(_sc);
            uint _sd = Memory.Read32(_sc + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sc, 2, false);
            ctx.R13 = _sb + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_sd, (_sd & 1) != 0);
            if ((_sd & ~1u) != _lr) {
                // The unsigned subtraction checks both ends with one comparison. Addresses
                // 33730594 through 33730623 give a result below 30 and throw, while the entry
                // address 33730592 wraps to 4294967294 and passes.
                if ((_sd & ~1u) - 33730594u < 30) throw Recomp.JumpError("FUN_0202B020", (uint)33730622u, _sd);
                // An address outside the routine goes to IndirectJump, and TailJump then gets the
                // link value at that moment together with the entry LR.
                uint _saved_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _sd);
                Recomp.TailJump(ctx, _saved_lr, _lr);
            }
            // Bit 5 of CPSR (the Thumb bit) is copied from bit 0 of the return address, as a BX to
            // the return address would do.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_sd & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Initialises the structure at R0. Word 0 gets the constant 34581624, the words at offsets
        /// 4, 8, 12 and 16 are zeroed, and the word at offset 20 keeps everything but its two low
        /// bits. Nothing is pushed, so it returns straight through R14.
        /// </summary>
        public static void FUN_0202B040(RecompContext ctx) {
            Recomp.NoteEntry(33730624);
            uint _lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33730624, 12, true);
            Recomp.NoteBlock(ctx, 33730624);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33730624);
            ctx.R2 = 0;
            // The constant is charged as a literal-word read even though the value is assigned
            // directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33730648);
            ctx.R1 = 34581624u;
            Memory.Write32(ctx.R0 + 4, ctx.R2);
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0 + 12, ctx.R2);
            Memory.Write32(ctx.R0 + 8, ctx.R2);
            Memory.Write32(ctx.R0 + 16, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R0 + 20);
            ctx.R1 = 3;
            { uint _c = ctx.R2 & ~ctx.R1; ctx.N = (int)_c < 0; ctx.Z = _c == 0; ctx.R2 = _c; }
            Memory.Write32(ctx.R0 + 20, ctx.R2);
            uint _rn = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_rn, (_rn & 1) != 0);
            // No statement here assigns R14. This branch is taken only if ctx.R14 at return
            // differs from its value at entry, and the check covers 33730626 through 33730651.
            if ((_rn & ~1u) != _lr) {
                if ((_rn & ~1u) - 33730626u < 26) throw Recomp.JumpError("FUN_0202B040", (uint)33730646u, _rn);
                uint _saved_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _rn);
                Recomp.TailJump(ctx, _saved_lr, _lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Keeps the structure pointer in R4 across two calls to FUN_02027118. Before the first
        /// call it stores 34581624 into the first word. Before the second it stores 34581524 there
        /// and reloads R0 from R4. It returns with R0 holding the pointer it was given.
        /// </summary>
        public static void FUN_0202B05C(RecompContext ctx) {
            Recomp.NoteEntry(33730652);
            uint _lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33730664)) goto L_0202B068;
                if (Recomp.TakePendingResume(33730674)) goto L_0202B072;
            }
            // Fetch cost is charged in two parts: two units against base 33730624 and four against
            // 33730656.
            Scheduler.Cycles += CPUTiming.FetchCycles(33730624, 2, true) + CPUTiming.FetchCycles(33730656, 4, true);
            Recomp.NoteBlock(ctx, 33730652);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33730652);
            uint _sp = ctx.R13;
            uint _sa;
            _sa = _sp - 8;
            Memory.Write32(_sa, ctx.R4);
            Memory.Write32(_sa + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa, 2, true);
            ctx.R13 = _sp - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33730680);
            ctx.R1 = 34581624u;
            { uint _a = ctx.R0; uint _b = 0; uint _c = _a + _b; ctx.N = (int)_c < 0; ctx.Z = _c == 0; ctx.C = _c < _a; ctx.V = (int)((_a ^ _c) & (_b ^ _c)) < 0; ctx.R4 = _c; }
            Memory.Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33714456, true);
            ctx.R14 = 33730665;
            Recomp.PushActiveCall(33730664);
            // R0 still holds the incoming pointer, so the first call receives the structure
            // address.
            Funcs.FUN_02027118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33730664)) return;
        L_0202B068:
            Scheduler.Cycles += CPUTiming.FetchCycles(33730656, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33730684);
            ctx.R0 = 34581524u;
            Memory.Write32(ctx.R4, ctx.R0);
            { uint _a = ctx.R4; uint _b = 0; uint _c = _a + _b; ctx.N = (int)_c < 0; ctx.Z = _c == 0; ctx.C = _c < _a; ctx.V = (int)((_a ^ _c) & (_b ^ _c)) < 0; ctx.R0 = _c; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33714456, true);
            ctx.R14 = 33730675;
            Recomp.PushActiveCall(33730674);
            Funcs.FUN_02027118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33730674)) return;
        L_0202B072:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33730656, 2, true);
            { uint _a = ctx.R4; uint _b = 0; uint _c = _a + _b; ctx.N = (int)_c < 0; ctx.Z = _c == 0; ctx.C = _c < _a; ctx.V = (int)((_a ^ _c) & (_b ^ _c)) < 0; ctx.R0 = _c; }
            uint _sb = ctx.R13;
            uint _sc = _sb;
            ctx.R4 = Memory.Read32(_sc);
            uint _sd = Memory.Read32(_sc + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sc, 2, false);
            ctx.R13 = _sb + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_sd, (_sd & 1) != 0);
            if ((_sd & ~1u) != _lr) {
                if ((_sd & ~1u) - 33730654u < 34) throw Recomp.JumpError("FUN_0202B05C", (uint)33730676u, _sd);
                uint _saved_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _sd);
                Recomp.TailJump(ctx, _saved_lr, _lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_sd & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Fills four halfwords at R0: 31 at offset 0, the low 16 bits of R1 at offset 2, 32767 at
        /// offset 4 and 0 at offset 6. For example, R1 = 0x12345 stores 0x2345 at offset 2.
        /// </summary>
        public static void FUN_0202B080(RecompContext ctx) {
            Recomp.NoteEntry(33730688);
            uint _lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33730688, 8, true);
            Recomp.NoteBlock(ctx, 33730688);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33730688);
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33730704);
            ctx.R1 = 32767;
            ctx.R2 = 31;
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
            ctx.R1 = 0;
            { uint _c = ctx.R1; ctx.N = (int)_c < 0; ctx.Z = _c == 0; ctx.R1 = _c; }
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            Memory.Write16(ctx.R0 + 6, (ushort)ctx.R1);
            uint _rn = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_rn, (_rn & 1) != 0);
            if ((_rn & ~1u) != _lr) {
                if ((_rn & ~1u) - 33730690u < 18) throw Recomp.JumpError("FUN_0202B080", (uint)33730702u, _rn);
                uint _saved_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _rn);
                Recomp.TailJump(ctx, _saved_lr, _lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_0202B0BC with R0 = structure + 60, R1 = structure + 24, R2 = the caller's R1
        /// and R3 = 1. Then, unless the word at offset 80 is below R4 &lt;&lt; 19, it lowers the
        /// signed halfword at offset 70 by 32. A 16-byte frame saves R3, R4, R5 and the return
        /// address, so R5 can carry the pointer across the call.
        /// </summary>
        public static void FUN_0202B094(RecompContext ctx) {
            Recomp.NoteEntry(33730708);
            uint _lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33730728)) goto L_0202B0A8;
                if (Recomp.TakePendingResume(33730746)) goto L_0202B0BA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33730688, 6, true) + CPUTiming.FetchCycles(33730720, 4, true);
            Recomp.NoteBlock(ctx, 33730708);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33730708);
            uint _sp = ctx.R13;
            uint _sa;
            _sa = _sp - 16;
            Memory.Write32(_sa, ctx.R3);
            Memory.Write32(_sa + 4, ctx.R4);
            Memory.Write32(_sa + 8, ctx.R5);
            Memory.Write32(_sa + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa, 4, true);
            ctx.R13 = _sp - 16;
            // R2 must take the old R1 before R1 is overwritten with the structure pointer.
            // Swapping these moves would pass the pointer twice.
            ctx.R5 = ctx.R0;
            ctx.R2 = ctx.R1;
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R0 + 60;
            { uint _a = ctx.R1; uint _b = 24; uint _c = _a + _b; ctx.C = _c < _a; ctx.V = (int)((_a ^ _c) & (_b ^ _c)) < 0; ctx.R1 = _c; }
            ctx.R3 = 1;
            { uint _c = 1; ctx.N = (int)_c < 0; ctx.Z = _c == 0; ctx.R4 = _c; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33730748, true);
            ctx.R14 = 33730729;
            Recomp.PushActiveCall(33730728);
            Funcs.FUN_0202B0BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33730728)) return;
        L_0202B0A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33730720, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 80);
            // With R4 still 1, the threshold is 1 << 19 = 524288. The comparison is signed, so N
            // != V means offset 80 holds less than that, including any negative value, and the
            // adjustment is skipped.
            ctx.R0 = ctx.R4 << 19;
            { uint _a = ctx.R1; uint _b = ctx.R0; uint _c = _a - _b; ctx.N = (int)_c < 0; ctx.Z = _c == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _c)) < 0; }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33730746, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33730720, 5, true);
                ctx.R0 = 70;
                // Offset 70 is read sign-extended and written back truncated to 16 bits. For
                // example, 100 becomes 68, and -10 becomes -42, stored as 0xFFD6.
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                // R5 is advanced to the field so the store can use it directly; the pop below
                // restores it anyway.
                ctx.R5 = ctx.R5 + 70;
                { uint _a = ctx.R0; uint _b = 32; uint _c = _a - _b; ctx.N = (int)_c < 0; ctx.Z = _c == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _c)) < 0; ctx.R0 = _c; }
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
            }
        L_0202B0BA:
            uint _sd;
            // If the popped return address is 33730746, the address of this epilogue's own label,
            // the loop pops the next 16-byte frame instead of raising JumpError. Any other address
            // from 33730710 through 33730747 throws.
            while (true) {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33730720, 1, true);
            uint _sb = ctx.R13;
            uint _sc = _sb;
            ctx.R3 = Memory.Read32(_sc);
            ctx.R4 = Memory.Read32(_sc + 4);
            ctx.R5 = Memory.Read32(_sc + 8);
            _sd = Memory.Read32(_sc + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sc, 4, false);
            ctx.R13 = _sb + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_sd, (_sd & 1) != 0);
            if ((_sd & ~1u) != _lr) {
                if ((_sd & ~1u) == 33730746u) continue;
                if ((_sd & ~1u) - 33730710u < 38) throw Recomp.JumpError("FUN_0202B094", (uint)33730746u, _sd);
                uint _saved_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _sd);
                Recomp.TailJump(ctx, _saved_lr, _lr);
            }
            break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_sd & 1) << 5), 0xFF);
        }
    }
}

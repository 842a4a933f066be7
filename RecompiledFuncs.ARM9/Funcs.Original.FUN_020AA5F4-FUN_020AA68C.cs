using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;


// warnings/infos that I legitimately dgaf about
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable IDE0060 // Remove unused parameter
#pragma warning disable CS0162  // Unreachable code detected
#pragma warning disable CS0164  // This label has not been referenced
#pragma warning disable CS0219  // Variable assigned but never used
#pragma warning disable CS8625  // Cannot convert null literal to non-nullable reference type
#pragma warning disable CA1806  // do not ignore method results
#pragma warning disable CA1822  // mark members as static

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Does its work only when bit 31 of the word at R0+4 is clear. It sets the bit, calls
        /// FUN_020AB930 only if the word at R0+0x18 equals R0+0x20, then calls FUN_020ABB38 with
        /// ([R0+0x14]+0x44, R0) and FUN_020ABB24 with (the incoming R1, R0). If the bit was already
        /// set, it only restores R3 to R5 and returns.
        /// </summary>
        public static void FUN_020AA5F4(RecompContext ctx) {  // Thumb @ 0x020aa5f4
            // These are ref aliases into ctx, so every assignment below changes the guest CPU
            // state seen by callees and by the caller after return; cond holds each conditional
            // branch's outcome.
            ref var R0 = ref ctx.R0; ref var R1 = ref ctx.R1; ref var R2 = ref ctx.R2; ref var R3 = ref ctx.R3; ref var R4 = ref ctx.R4; ref var R5 = ref ctx.R5; ref var R6 = ref ctx.R6; ref var R7 = ref ctx.R7; ref var R8 = ref ctx.R8; ref var R9 = ref ctx.R9; ref var R10 = ref ctx.R10; ref var R11 = ref ctx.R11; ref var R12 = ref ctx.R12; ref var SP = ref ctx.R13; ref var LR = ref ctx.R14; ref var PC = ref ctx.R15; bool cond;
            Recomp.NoteEntry(0x020aa5f4);
            // This is the expected return address with the Thumb bit stripped; the final pop
            // compares the loaded PC with it to choose between a plain return and an indirect
            // jump.
            uint __target = LR & ~1u;
            // After an earlier run unwound out of one of the three calls below, re-entry jumps to
            // the label just after that call and skips the prologue, so the pushed frame and R4/R5
            // from that run must still be in place.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020aa618)) goto Label_0_20aa618;  // bl @ 0x020aa614
                if (Recomp.TakePendingResume(0x020aa622)) goto Label_0_20aa622;  // bl @ 0x020aa61e
                if (Recomp.TakePendingResume(0x020aa62a)) goto Label_0_20aa62a;  // bl @ 0x020aa626
            }
            // block 0x020AA5F4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa5e0, 6) + CPUTiming.FetchCycles(0x020aa600, 3);
            Recomp.NoteBlock(ctx, 0x020aa5f4);
            // Pending scheduler events run before any instruction of this block, with the block's
            // fetch cost already counted.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020aa5f4);
            // 020aa5f4: push r3, r4, r5, lr at [sp, #-0x10]!
            {
                // push stores four words from SP-16 upward in register order. With SP=0x02100000,
                // R3 goes to 0x020FFFF0, R4 to 0x020FFFF4, R5 to 0x020FFFF8 and LR to 0x020FFFFC.
                uint D = SP;
                uint A = D - 0x10;
                Memory.Write32(A, R3);
                Memory.Write32(A + 0x04, R4);
                Memory.Write32(A + 0x08, R5);
                Memory.Write32(A + 0x0c, LR);
                // The four stores are timed as one sequential burst, so the saving that
                // SequentialSaving returns is subtracted from the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(A, 4, true);
                SP = D - 0x10;
            }
            // 020aa5f6: mov r5, r0
            R5 = R0;
            // 020aa5f8: ldr r2, [r5, #4]
            R2 = Loads.Word(R5 + 4);
            // 020aa5fa: mov r0, #2
            R0 = 2;
            // 020aa5fc: lsl r0, r0, #0x1e
            R0 = R0 << 30;
            // 020aa5fe: mov r3, r2
            R3 = R2;
            // 020aa600: add r4, r1, #0
            {
                // add r4, r1, #0 copies R1 into R4, where it survives the calls below to become
                // FUN_020ABB24's first argument. Only C and V are written, and adding zero always
                // leaves both false.
                uint _op0 = R1;
                uint _op1 = (uint)(ushort)(0);
                uint _result = _op0 + _op1;
                ctx.C = (_result < _op0);
                ctx.V = (int)((_op0 ^ _result) & (_op1 ^ _result)) < 0;
                R4 = _result;
            }
            // 020aa602: tst r3, r0
            {
                // R0 is 2 shifted left by 30, which is 0x80000000, so this isolates bit 31 of the
                // loaded word and sets only N and Z. For example, 0x80000004 gives 0x80000000 and
                // Z false, so the branch is taken.
                uint _op0 = R3;
                uint _op1 = R0;
                uint _result = (uint)(_op0 & _op1);
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
            }
            // 020aa604: bne #0x20aa62a
            cond = !ctx.Z;
            // When the bit is already set, control goes straight to the epilogue, so the object is
            // not written and none of the three calls runs.
            if (cond) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020aa62a, true); goto Label_0_20aa62a; }
            // block 0x020AA606
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa600, 7);
            // 020aa606: orr r0, r2
            {
                // R0 still holds 0x80000000, so bit 31 is ORed into the loaded word. For example,
                // 0x00000004 becomes 0x80000004, which the next store writes back to R5+4.
                uint _result = (uint)(R0 | R2);
                R0 = _result;
            }
            // 020aa608: str r0, [r5, #4]
            Memory.Write32(R5 + 4, R0);
            // 020aa60a: mov r0, r5
            R0 = R5;
            // 020aa60c: ldr r2, [r5, #0x18]
            R2 = Loads.Word(R5 + 24);
            // 020aa60e: add r0, #0x20
            {
                // R5+0x20 is the value compared with the word at R5+0x18 and, if the call runs,
                // FUN_020AB930's first argument; this add leaves the flags untouched.
                uint _op0 = R0;
                uint _op1 = (uint)(ushort)(32);
                uint _result = _op0 + _op1;
                R0 = _result;
            }
            // 020aa610: cmp r2, r0
            {
                // cmp computes R2-R0 for flags only: Z when equal, C when there is no unsigned
                // borrow, V on signed overflow. Only Z is tested next.
                uint _op0 = R2;
                uint _op1 = R0;
                uint _result = (uint)(_op0 - _op1);
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                ctx.C = (_op0 >= _op1);
                ctx.V = (int)((_op0 ^ _op1) & (_op0 ^ _result)) < 0;
            }
            // 020aa612: bne #0x20aa618
            cond = !ctx.Z;
            // When the word at +0x18 does not equal the address of +0x20, FUN_020AB930 is skipped.
            if (cond) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020aa618, true); goto Label_0_20aa618; }
            // block 0x020AA614
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa600, 2);
            // 020aa614: bl #0x20ab930
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ab930, true);
            // Bit 0 of the return address marks Thumb state, for example 0x020aa619; return checks
            // mask it off before comparing.
            LR = 0x020aa618 | 1;  /* lr = pc */
            // The address pushed here is the same one that TryResumeAt and the entry resume checks
            // use for this call site.
            Recomp.PushActiveCall(0x020aa618);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame cannot resume at 0x020aa618, the method
            // returns at once, leaving its stack frame pushed and skipping the pop.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020aa618)) return;  // bl @ 0x020aa614
        // This label is reached by the branch at 0x020aa612, by falling through after
        // FUN_020AB930, by a pending resume, or by a popped PC equal to this address.
        Label_0_20aa618:  // 0x020aa618
            // block 0x020AA618
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa600, 4) + CPUTiming.FetchCycles(0x020aa620, 1);
            // 020aa618: ldr r0, [r5, #0x14]
            R0 = Loads.Word(R5 + 20);
            // 020aa61a: mov r1, r5
            R1 = R5;
            // 020aa61c: add r0, #0x44
            {
                // R0 becomes the word at R5+0x14 plus 0x44 and R1 the object. Unlike the earlier
                // +0x20 add, this one sets N, Z, C and V. For example, 0x02200000 gives 0x02200044
                // with all four flags clear.
                uint _op0 = R0;
                uint _op1 = (uint)(ushort)(68);
                uint _result = _op0 + _op1;
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                ctx.C = (_result < _op0);
                ctx.V = (int)((_op0 ^ _result) & (_op1 ^ _result)) < 0;
                R0 = _result;
            }
            // 020aa61e: bl #0x20abb38
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020abb38, true);
            LR = 0x020aa622 | 1;  /* lr = pc */
            Recomp.PushActiveCall(0x020aa622);
            Funcs.FUN_020ABB38(ctx);
            Recomp.PopActiveCall();
            // This is the same unwind rule as the previous call, with resumption at 0x020aa622.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020aa622)) return;  // bl @ 0x020aa61e
        Label_0_20aa622:  // 0x020aa622
            // block 0x020AA622
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa620, 4);
            // 020aa622: mov r0, r4
            R0 = R4;
            // 020aa624: add r1, r5, #0
            {
                // FUN_020ABB24 receives the R1 that was saved into R4 at entry in R0, and the
                // object in R1.
                uint _op0 = R5;
                uint _op1 = (uint)(ushort)(0);
                uint _result = (uint)(_op0 + _op1);
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                ctx.C = (_result < _op0);
                ctx.V = (int)((_op0 ^ _result) & (_op1 ^ _result)) < 0;
                R1 = _result;
            }
            // 020aa626: bl #0x20abb24
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020abb24, true);
            LR = 0x020aa62a | 1;  /* lr = pc */
            Recomp.PushActiveCall(0x020aa62a);
            Funcs.FUN_020ABB24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020aa62a)) return;  // bl @ 0x020aa626
        // Both the bit-already-set branch and the fall-through after FUN_020ABB24 join here.
        Label_0_20aa62a:  // 0x020aa62a
            // block 0x020AA62A
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020aa620, 1);
            // 020aa62a: pop r3, r4, r5, pc
            {
                // pop reloads R3, R4 and R5 and the return PC from the four words pushed at entry,
                // and raises SP by 16 back to its value on entry.
                uint D = SP;
                uint A = D;
                R3 = Memory.Read32(A);
                R4 = Memory.Read32(A + 0x04);
                R5 = Memory.Read32(A + 0x08);
                uint J = Memory.Read32(A + 0x0c);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(A, 4, false);
                SP = D + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(J, (J & 1) != 0);
                // A popped address equal to __target is the normal case and falls through to the
                // CPSR update.
                if ((J & ~1u) != __target) {
                    // A popped address that matches a post-call label re-enters that point. For
                    // example, J=0x020aa619 masks to 0x020aa618 and resumes at the FUN_020ABB38
                    // argument setup.
                    if ((J & ~1u) == 0x020aa618) goto Label_0_20aa618;  // bl @ 0x020aa614
                    if ((J & ~1u) == 0x020aa62a) goto Label_0_20aa62a;  // bl @ 0x020aa626
                    // Unsigned wraparound makes this a single range test for 0x020aa5f6 to
                    // 0x020aa62b. For example, J=0x020aa600 gives 0x0a < 0x36 and throws, while
                    // J=0x020aa5f0 wraps to 0xFFFFFFFA and passes on.
                    if ((J & ~1u) - 0x020aa5f6 < 0x36u) throw Recomp.JumpError("FUN_020AA5F4", 0x02_0a_a62a, J);
                    // indirect @ 0x020aa62a
                    uint __next = LR;
                    // Any other address is run through IndirectJump, then TailJump gets the LR
                    // value read just before and the entry __target.
                    Recomp.IndirectJump(ctx, J);
                    Recomp.TailJump(ctx, __next, __target);
                }
            }
            // Bit 5 of CPSR, the Thumb state bit, is replaced with bit 0 of LR while the other
            // CPSR bits are kept.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~(1u << 5)) | ((LR & 1u) << 5)), 255);
        }
        /// <summary>
        /// Clears bit 31 of the word at R0+4 and keeps its other bits. It is a leaf routine with no
        /// stack frame, leaving the old word in R2 and the stored word in R1.
        /// </summary>
        public static void FUN_020AA62C(RecompContext ctx) {  // Thumb @ 0x020aa62c
            ref var R0 = ref ctx.R0; ref var R1 = ref ctx.R1; ref var R2 = ref ctx.R2; ref var R3 = ref ctx.R3; ref var R4 = ref ctx.R4; ref var R5 = ref ctx.R5; ref var R6 = ref ctx.R6; ref var R7 = ref ctx.R7; ref var R8 = ref ctx.R8; ref var R9 = ref ctx.R9; ref var R10 = ref ctx.R10; ref var R11 = ref ctx.R11; ref var R12 = ref ctx.R12; ref var SP = ref ctx.R13; ref var LR = ref ctx.R14; ref var PC = ref ctx.R15; bool cond;
            Recomp.NoteEntry(0x020aa62c);
            uint __target = LR & ~1u;
            // block 0x020AA62C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa620, 5);
            Recomp.NoteBlock(ctx, 0x020aa62c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020aa62c);
            // 020aa62c: ldr r2, [r0, #4]
            R2 = Loads.Word(R0 + 4);
            // 020aa62e: ldr r1, [pc, #8]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020aa638);
            // The PC-relative load becomes a constant, but ReadWordCycles still charges a read at
            // the pool address: 0x020aa62e+4 rounded down to a word is 0x020aa630, plus 8 gives
            // 0x020aa638.
            R1 = 2147483647;
            // 020aa630: and r1, r2
            {
                // ANDing with 0x7FFFFFFF clears only bit 31, so 0x80000004 becomes 0x00000004. N
                // always ends false, and Z is set only when no other bit was set.
                uint _op0 = R1;
                uint _op1 = R2;
                uint _result = (uint)(_op0 & _op1);
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                R1 = _result;
            }
            // 020aa632: str r1, [r0, #4]
            Memory.Write32(R0 + 4, R1);
            // 020aa634: bx lr
            Scheduler.Cycles += CPUTiming.JumpCycles(LR, (LR & 1) != 0);
            if ((LR & ~1u) != __target) {
                // This is the same range test, covering 0x020aa62e to 0x020aa63b, since 0x020aa62e
                // plus 0x0e is 0x020aa63c.
                if ((LR & ~1u) - 0x020aa62e < 0x0eu) throw Recomp.JumpError("FUN_020AA62C", 0x02_0a_a634, LR);
                // indirect @ 0x020aa634
                uint __next = LR;
                Recomp.IndirectJump(ctx, LR);
                Recomp.TailJump(ctx, __next, __target);
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~(1u << 5)) | ((LR & 1u) << 5)), 255);
        }
        /// <summary>
        /// Writes a literal word to offset 0 of the object in R0, then calls FUN_020ABB38 with the
        /// same arguments FUN_020AA5F4 uses, but only when bit 31 of the word at +4 is clear. It
        /// then passes fields +0x40 and +0x34 to FUN_020A414C, +0x28 to FUN_020A4648, +0x1c to
        /// FUN_020A4A30, and the object itself to FUN_020A8E5C and then FUN_0205799C, and returns
        /// the object pointer in R0.
        /// </summary>
        public static void FUN_020AA63C(RecompContext ctx) {  // Thumb @ 0x020aa63c
            ref var R0 = ref ctx.R0; ref var R1 = ref ctx.R1; ref var R2 = ref ctx.R2; ref var R3 = ref ctx.R3; ref var R4 = ref ctx.R4; ref var R5 = ref ctx.R5; ref var R6 = ref ctx.R6; ref var R7 = ref ctx.R7; ref var R8 = ref ctx.R8; ref var R9 = ref ctx.R9; ref var R10 = ref ctx.R10; ref var R11 = ref ctx.R11; ref var R12 = ref ctx.R12; ref var SP = ref ctx.R13; ref var LR = ref ctx.R14; ref var PC = ref ctx.R15; bool cond;
            Recomp.NoteEntry(0x020aa63c);
            uint __target = LR & ~1u;
            // There are seven resume points, one after each call below.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020aa658)) goto Label_0_20aa658;  // bl @ 0x020aa654
                if (Recomp.TakePendingResume(0x020aa660)) goto Label_0_20aa660;  // bl @ 0x020aa65c
                if (Recomp.TakePendingResume(0x020aa668)) goto Label_0_20aa668;  // bl @ 0x020aa664
                if (Recomp.TakePendingResume(0x020aa670)) goto Label_0_20aa670;  // bl @ 0x020aa66c
                if (Recomp.TakePendingResume(0x020aa678)) goto Label_0_20aa678;  // bl @ 0x020aa674
                if (Recomp.TakePendingResume(0x020aa67e)) goto Label_0_20aa67e;  // bl @ 0x020aa67a
                if (Recomp.TakePendingResume(0x020aa684)) goto Label_0_20aa684;  // bl @ 0x020aa680
            }
            // block 0x020AA63C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa620, 2) + CPUTiming.FetchCycles(0x020aa640, 7);
            Recomp.NoteBlock(ctx, 0x020aa63c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020aa63c);
            // 020aa63c: push r4, lr
            {
                uint D = SP;
                uint A = D - 0x08;
                Memory.Write32(A, R4);
                Memory.Write32(A + 0x04, LR);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(A, 2, true);
                SP = D - 0x08;
            }
            // 020aa63e: mov r4, r0
            R4 = R0;
            // 020aa640: ldr r0, [pc, #0x44]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020aa688);
            // The pool address charged is 0x020aa644 rounded to a word plus 0x44, which is
            // 0x020aa688. The following store puts this value in the object's first word before
            // any call runs, after the word at +4 has been read.
            R0 = 34643552;
            // 020aa642: ldr r1, [r4, #4]
            R1 = Loads.Word(R4 + 4);
            // 020aa644: str r0, [r4]
            Memory.Write32(R4, R0);
            // 020aa646: mov r0, #2
            R0 = 2;
            // 020aa648: lsl r0, r0, #0x1e
            R0 = R0 << 30;
            // 020aa64a: tst r0, r1
            {
                // Only Z is written here. Z is clear exactly when bit 31 of the word at R4+4 is
                // set.
                uint _op0 = R0;
                uint _op1 = R1;
                uint _result = (uint)(_op0 & _op1);
                ctx.Z = _result == 0;
            }
            // 020aa64c: bne #0x20aa658
            cond = !ctx.Z;
            // When the bit is set, the FUN_020ABB38 call is skipped.
            if (cond) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020aa658, true); goto Label_0_20aa658; }
            // block 0x020AA64E
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa640, 5);
            // 020aa64e: ldr r0, [r4, #0x14]
            R0 = Loads.Word(R4 + 20);
            // 020aa650: mov r1, r4
            R1 = R4;
            // 020aa652: add r0, #0x44
            {
                uint _op0 = R0;
                uint _op1 = (uint)(ushort)(68);
                uint _result = (uint)(_op0 + _op1);
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                ctx.C = (_result < _op0);
                ctx.V = (int)((_op0 ^ _result) & (_op1 ^ _result)) < 0;
                R0 = _result;
            }
            // 020aa654: bl #0x20abb38
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020abb38, true);
            LR = 0x020aa658 | 1;  /* lr = pc */
            Recomp.PushActiveCall(0x020aa658);
            Funcs.FUN_020ABB38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020aa658)) return;  // bl @ 0x020aa654
        // Entry point after the skipped or completed FUN_020ABB38 call, and for a resume or a
        // popped PC of 0x020aa658.
        Label_0_20aa658:  // 0x020aa658
            // block 0x020AA658
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa640, 4);
            // 020aa658: mov r0, r4
            R0 = R4;
            // 020aa65a: add r0, #0x40
            {
                // Every call site rebuilds R0 from R4, so the object pointer must survive each
                // callee in R4. Here R0 becomes object+0x40 for FUN_020A414C.
                uint _op0 = R0;
                uint _op1 = (uint)(ushort)(64);
                uint _result = (uint)(_op0 + _op1);
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                ctx.C = (_result < _op0);
                ctx.V = (int)((_op0 ^ _result) & (_op1 ^ _result)) < 0;
                R0 = _result;
            }
            // 020aa65c: bl #0x20a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            LR = 0x020aa660 | 1;  /* lr = pc */
            Recomp.PushActiveCall(0x020aa660);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020aa660)) return;  // bl @ 0x020aa65c
        Label_0_20aa660:  // 0x020aa660
            // block 0x020AA660
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa660, 4);
            // 020aa660: mov r0, r4
            R0 = R4;
            // 020aa662: add r0, #0x34
            {
                // The field at +0x34 goes to FUN_020A414C, the same routine used for +0x40.
                uint _op0 = R0;
                uint _op1 = (uint)(ushort)(52);
                uint _result = (uint)(_op0 + _op1);
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                ctx.C = (_result < _op0);
                ctx.V = (int)((_op0 ^ _result) & (_op1 ^ _result)) < 0;
                R0 = _result;
            }
            // 020aa664: bl #0x20a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            LR = 0x020aa668 | 1;  /* lr = pc */
            Recomp.PushActiveCall(0x020aa668);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020aa668)) return;  // bl @ 0x020aa664
        Label_0_20aa668:  // 0x020aa668
            // block 0x020AA668
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa660, 4);
            // 020aa668: mov r0, r4
            R0 = R4;
            // 020aa66a: add r0, #0x28
            {
                // The field at +0x28 goes to FUN_020A4648; FUN_020AA68C passes the same offset to
                // FUN_020A4678.
                uint _op0 = R0;
                uint _op1 = (uint)(ushort)(40);
                uint _result = (uint)(_op0 + _op1);
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                ctx.C = (_result < _op0);
                ctx.V = (int)((_op0 ^ _result) & (_op1 ^ _result)) < 0;
                R0 = _result;
            }
            // 020aa66c: bl #0x20a4648
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4648, true);
            LR = 0x020aa670 | 1;  /* lr = pc */
            Recomp.PushActiveCall(0x020aa670);
            Funcs.FUN_020A4648(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020aa670)) return;  // bl @ 0x020aa66c
        Label_0_20aa670:  // 0x020aa670
            // block 0x020AA670
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa660, 4);
            // 020aa670: mov r0, r4
            R0 = R4;
            // 020aa672: add r0, #0x1c
            {
                // The field at +0x1c goes to FUN_020A4A30, the lowest offset handled here.
                uint _op0 = R0;
                uint _op1 = (uint)(ushort)(28);
                uint _result = (uint)(_op0 + _op1);
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                ctx.C = (_result < _op0);
                ctx.V = (int)((_op0 ^ _result) & (_op1 ^ _result)) < 0;
                R0 = _result;
            }
            // 020aa674: bl #0x20a4a30
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4a30, true);
            LR = 0x020aa678 | 1;  /* lr = pc */
            Recomp.PushActiveCall(0x020aa678);
            Funcs.FUN_020A4A30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020aa678)) return;  // bl @ 0x020aa674
        Label_0_20aa678:  // 0x020aa678
            // block 0x020AA678
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa660, 3);
            // 020aa678: add r0, r4, #0
            {
                // Adding zero passes the object itself. C and V end false, while N and Z follow
                // the pointer value.
                uint _op0 = R4;
                uint _op1 = (uint)(ushort)(0);
                uint _result = (uint)(_op0 + _op1);
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                ctx.C = (_result < _op0);
                ctx.V = (int)((_op0 ^ _result) & (_op1 ^ _result)) < 0;
                R0 = _result;
            }
            // 020aa67a: bl #0x20a8e5c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8e5c, true);
            LR = 0x020aa67e | 1;  /* lr = pc */
            Recomp.PushActiveCall(0x020aa67e);
            Funcs.FUN_020A8E5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020aa67e)) return;  // bl @ 0x020aa67a
        Label_0_20aa67e:  // 0x020aa67e
            // block 0x020AA67E
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa660, 1) + CPUTiming.FetchCycles(0x020aa680, 2);
            // 020aa67e: add r0, r4, #0
            {
                // The object is passed again, this time to FUN_0205799C.
                uint _op0 = R4;
                uint _op1 = (uint)(ushort)(0);
                uint _result = (uint)(_op0 + _op1);
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                ctx.C = (_result < _op0);
                ctx.V = (int)((_op0 ^ _result) & (_op1 ^ _result)) < 0;
                R0 = _result;
            }
            // 020aa680: bl #0x205799c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799c, true);
            LR = 0x020aa684 | 1;  /* lr = pc */
            Recomp.PushActiveCall(0x020aa684);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020aa684)) return;  // bl @ 0x020aa680
        Label_0_20aa684:  // 0x020aa684
            // block 0x020AA684
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020aa680, 2);
            // 020aa684: add r0, r4, #0
            {
                // R0 is reset to the object after the last call, so whatever FUN_0205799C left in
                // R0 does not reach the caller.
                uint _op0 = R4;
                uint _op1 = (uint)(ushort)(0);
                uint _result = (uint)(_op0 + _op1);
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                ctx.C = (_result < _op0);
                ctx.V = (int)((_op0 ^ _result) & (_op1 ^ _result)) < 0;
                R0 = _result;
            }
            // 020aa686: pop r4, pc
            {
                // pop reloads R4 and the return PC from the 8-byte frame and restores SP.
                uint D = SP;
                uint A = D;
                R4 = Memory.Read32(A);
                uint J = Memory.Read32(A + 0x04);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(A, 2, false);
                SP = D + 0x08;
                Scheduler.Cycles += CPUTiming.JumpCycles(J, (J & 1) != 0);
                if ((J & ~1u) != __target) {
                    // A popped address of 0x020aa658 or 0x020aa659 re-enters just after the
                    // FUN_020ABB38 call.
                    if ((J & ~1u) == 0x020aa658) goto Label_0_20aa658;  // bl @ 0x020aa654
                    // The range test covers 0x020aa63e to 0x020aa68b, since 0x020aa63e plus 0x4e
                    // is 0x020aa68c.
                    if ((J & ~1u) - 0x020aa63e < 0x4eu) throw Recomp.JumpError("FUN_020AA63C", 0x02_0a_a686, J);
                    // indirect @ 0x020aa686
                    uint __next = LR;
                    Recomp.IndirectJump(ctx, J);
                    Recomp.TailJump(ctx, __next, __target);
                }
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~(1u << 5)) | ((LR & 1u) << 5)), 255);
        }
        /// <summary>
        /// Builds an 8-byte value on the stack, with a literal word first and zero second. It calls
        /// FUN_020A4678 with (incoming R0+0x28, 0, address of that value), then FUN_020A414C with
        /// the same address.
        /// </summary>
        public static void FUN_020AA68C(RecompContext ctx) {  // Thumb @ 0x020aa68c
            ref var R0 = ref ctx.R0; ref var R1 = ref ctx.R1; ref var R2 = ref ctx.R2; ref var R3 = ref ctx.R3; ref var R4 = ref ctx.R4; ref var R5 = ref ctx.R5; ref var R6 = ref ctx.R6; ref var R7 = ref ctx.R7; ref var R8 = ref ctx.R8; ref var R9 = ref ctx.R9; ref var R10 = ref ctx.R10; ref var R11 = ref ctx.R11; ref var R12 = ref ctx.R12; ref var SP = ref ctx.R13; ref var LR = ref ctx.R14; ref var PC = ref ctx.R15; bool cond;
            Recomp.NoteEntry(0x020aa68c);
            uint __target = LR & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020aa6a0)) goto Label_0_20aa6a0;  // bl @ 0x020aa69c
                if (Recomp.TakePendingResume(0x020aa6a6)) goto Label_0_20aa6a6;  // bl @ 0x020aa6a2
            }
            // block 0x020AA68C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa680, 10);
            Recomp.NoteBlock(ctx, 0x020aa68c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020aa68c);
            // 020aa68c: push r2, r3, r4, lr
            {
                // The R2 and R3 slots of this frame are overwritten next, so the low 8 bytes at SP
                // act as local storage.
                uint D = SP;
                uint A = D - 0x10;
                Memory.Write32(A, R2);
                Memory.Write32(A + 0x04, R3);
                Memory.Write32(A + 0x08, R4);
                Memory.Write32(A + 0x0c, LR);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(A, 4, true);
                SP = D - 0x10;
            }
            // 020aa68e: ldr r1, [pc, #0x18]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020aa6a8);
            // The pool address charged is 0x020aa692 rounded down to 0x020aa690, plus 0x18, which
            // is 0x020aa6a8. This word becomes the first word of the local at SP.
            R1 = 16777217;
            // 020aa690: mov r4, sp
            R4 = SP;
            // 020aa692: str r1, [sp]
            Memory.Write32(SP, R1);
            // 020aa694: mov r1, #0
            R1 = 0;
            // 020aa696: add r0, #0x28
            {
                // R0 becomes the incoming object plus 0x28; this add leaves the flags untouched.
                uint _op0 = R0;
                uint _op1 = (uint)(ushort)(40);
                uint _result = (uint)(_op0 + _op1);
                R0 = _result;
            }
            // 020aa698: add r2, r4, #0
            {
                // R2 receives the local's address as the third argument. The store after this puts
                // zero in the local's second word before the call, and R4 keeps the address for
                // the second call.
                uint _op0 = R4;
                uint _op1 = (uint)(ushort)(0);
                uint _result = (uint)(_op0 + _op1);
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                ctx.C = (_result < _op0);
                ctx.V = (int)((_op0 ^ _result) & (_op1 ^ _result)) < 0;
                R2 = _result;
            }
            // 020aa69a: str r1, [sp, #4]
            Memory.Write32(SP + 0x04, R1);
            // 020aa69c: bl #0x20a4678
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4678, true);
            LR = 0x020aa6a0 | 1;  /* lr = pc */
            Recomp.PushActiveCall(0x020aa6a0);
            Funcs.FUN_020A4678(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and resumption at 0x020aa6a0 is refused, the method
            // returns with its frame still pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020aa6a0)) return;  // bl @ 0x020aa69c
        Label_0_20aa6a0:  // 0x020aa6a0
            // block 0x020AA6A0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa6a0, 3);
            // 020aa6a0: add r0, r4, #0
            {
                // The local's address goes to FUN_020A414C, the routine FUN_020AA63C applies to
                // fields +0x40 and +0x34.
                uint _op0 = R4;
                uint _op1 = (uint)(ushort)(0);
                uint _result = (uint)(_op0 + _op1);
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                ctx.C = (_result < _op0);
                ctx.V = (int)((_op0 ^ _result) & (_op1 ^ _result)) < 0;
                R0 = _result;
            }
            // 020aa6a2: bl #0x20a414c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            LR = 0x020aa6a6 | 1;  /* lr = pc */
            Recomp.PushActiveCall(0x020aa6a6);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020aa6a6)) return;  // bl @ 0x020aa6a2
        Label_0_20aa6a6:  // 0x020aa6a6
            // block 0x020AA6A6
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020aa6a0, 1);
            // 020aa6a6: pop r2, r3, r4, pc
            {
                // R2 and R3 are reloaded from the local's two words, so on return they hold its
                // contents after both calls rather than the caller's values. R4 and the PC come
                // from the saved slots.
                uint D = SP;
                uint A = D;
                R2 = Memory.Read32(A);
                R3 = Memory.Read32(A + 0x04);
                R4 = Memory.Read32(A + 0x08);
                uint J = Memory.Read32(A + 0x0c);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(A, 4, false);
                SP = D + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(J, (J & 1) != 0);
                if ((J & ~1u) != __target) {
                    // The range test covers 0x020aa68e to 0x020aa6ab. No post-call label is
                    // checked, so any other mismatch becomes an indirect jump.
                    if ((J & ~1u) - 0x020aa68e < 0x1eu) throw Recomp.JumpError("FUN_020AA68C", 0x02_0a_a6a6, J);
                    // indirect @ 0x020aa6a6
                    uint __next = LR;
                    Recomp.IndirectJump(ctx, J);
                    Recomp.TailJump(ctx, __next, __target);
                }
            }
            // The Thumb state bit is again taken from bit 0 of LR, which the second call set to
            // 0x020aa6a7.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~(1u << 5)) | ((LR & 1u) << 5)), 255);
        }
    }
}

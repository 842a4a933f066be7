/*
 * Writes bit 0 of R1 into bit 0 of the word at R0+0x50, then runs two loops over the object in R0;
 * R4 keeps that object and R6 keeps R1's value. When R6 is nonzero, the first loop walks up to
 * seven pointer slots at R4+0x24 and calls FUN_02072D30 for each one until it meets a zero slot.
 * The second loop visits each 0x30-byte entry of the array at R4+0x40, counted by the word at
 * R4+0x44. Entries whose type word is 2 get an indirect call through their object, and the others
 * go to FUN_0206A638. Labels L0 to L8 mark re-entry points for resumes and in-body returns.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Entry: 0206C7C8
        public static void FUN_0206C7C8(RecompContext ctx) {
            Recomp.NoteEntry(0x0206C7C8);
            uint _entry_rejoinPC = ctx.R14 & ~1u;
            uint r13;
            // A pending resume is checked against each re-entry address in turn, and the first one
            // taken jumps to its label, skipping the prologue and the push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0206C7E4)) goto L0;
                if (Recomp.TakePendingResume(0x0206C7F4)) goto L1;
                if (Recomp.TakePendingResume(0x0206C7F6)) goto L2;
                if (Recomp.TakePendingResume(0x0206C804)) goto L3;
                if (Recomp.TakePendingResume(0x0206C80A)) goto L4;
                if (Recomp.TakePendingResume(0x0206C826)) goto L5;
                if (Recomp.TakePendingResume(0x0206C828)) goto L6;
                if (Recomp.TakePendingResume(0x0206C82E)) goto L7;
                if (Recomp.TakePendingResume(0x0206C830)) goto L8;
            }
            Cycles += CPUTiming.FetchCycles(0x0206C7C0, 12, true); // Data (even-covered)

            Recomp.NoteBlock(ctx, 0x0206C7C8);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 0x0206C7C8);
            }

            // push {r3, r4, r5, r6, r7, r14}
            r13 = ctx.R13;
            {
                // Six registers fill the 24 bytes below the old stack pointer, with R3 at the
                // lowest address; that slot is later reused as a stack argument.
                uint _pbase = r13 - 24u;
                Write32(_pbase, ctx.R3);
                Write32(_pbase + 4u, ctx.R4);
                Write32(_pbase + 8u, ctx.R5);
                Write32(_pbase + 12u, ctx.R6);
                Write32(_pbase + 16u, ctx.R7);
                Write32(_pbase + 20u, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_pbase, 6, true);
            }
            ctx.R13 = unchecked(r13 - 24u);

            // add r4,r0,#0
            ctx.R4 = ctx.R0;

            // add r6,r1,#0
            ctx.R6 = ctx.R1;

            // ldr r1,[r4,#0x50]
            ctx.R1 = Word(ctx.R4 + 0x50u);

            // mov r0,#0x1
            ctx.R0 = unchecked(0x1u);

            // bic r1,r0
            ctx.R1 = ctx.R1 & ~ctx.R0;

            // mov r0,#0x1
            ctx.R0 = unchecked(0x1u);

            // and r0,r6
            ctx.R0 = ctx.R0 & ctx.R6;

            // orr r0,r1
            ctx.R0 = ctx.R0 | ctx.R1;

            // str r0,[r4,#0x50]
            Write32(ctx.R4 + 0x50u, ctx.R0);

            // cmp r6,#0x0
            {
                // The word at R4+0x50 has just had its bit 0 replaced by R6's bit 0, so 0x06 with
                // R6 = 3 becomes 0x07. A zero R6 skips the first loop entirely.
                uint _v = ctx.R6;
                ctx.Z = _v == 0u;
            }

            // beq 0206c804
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0206C804u, true);
                goto L3;
            }

            // mov r5,#0x0
            Cycles += CPUTiming.FetchCycles(0x0206C7E0, 2, true); // Data (even-covered)
            // R5 is the slot index of the first loop and starts at 0.
            ctx.R5 = unchecked(0x0u);

            // b 0206c7f6
            Cycles += CPUTiming.JumpCycles(0x0206C7F6u, true);
            goto L2;
// Loop body for a nonzero slot: R1 holds the slot's pointer, which was loaded at the bottom of the
// loop.
L0: ;
            Cycles += CPUTiming.FetchCycles(0x0206C7E0, 8, true); // Data (even-covered)

            Recomp.NoteBlock(ctx, 0x0206C7E4);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 0x0206C7E4);
            }

            // ldr r0,[r4,#0x44]
            ctx.R0 = Word(ctx.R4 + 0x44u);

            // str r0,[r13,#0x0]
            Write32(ctx.R13, ctx.R0);

            // ldr r0,[r1,#0x8]
            ctx.R0 = Word(ctx.R1 + 0x8u);

            // ldr r2,[r4,#0x8]
            ctx.R2 = Word(ctx.R4 + 0x8u);

            // ldr r3,[r4,#0x40]
            ctx.R3 = Word(ctx.R4 + 0x40u);

            // add r1,r1,#0xc
            {
                // R0 is the word at the slot pointer's offset 8, and R1 becomes that pointer plus
                // 0xC. R2 and R3 come from R4+0x8 and R4+0x40, and the count at R4+0x44 sits in
                // the R3 stack slot, where the callee finds it as a stack argument after R0 to R3.
                uint _a = ctx.R1, _b = 0xcu, _r = unchecked(_a + _b);
                ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = _r;
            }

            // bl FUN_02072d30
            Cycles += CPUTiming.JumpCycles(0x02072D30u, true); // bl target arm9
            ctx.R14 = 0x0206C7F5u;
            Recomp.PushActiveCall(0x0206C7F4);
            Funcs.FUN_02072D30(ctx);
            Recomp.PopActiveCall();
            // On an unwind that cannot resume at 0x0206C7F4, the function returns without
            // restoring the pushed registers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C7F4)) {
                return;
            }
L1: ;
            Cycles += CPUTiming.FetchCycles(0x0206C7E0, 1, true); // Data (even-covered)

            // add r5,r5,#0x1
            ctx.R5 = unchecked(ctx.R5 + 1u);
L2: ;
            Cycles += CPUTiming.FetchCycles(0x0206C7E0, 2, true); // Data (even-covered)

            // cmp r5,#0x7
            {
                // Only N and V are set, which is all the signed bge test below needs. It exits
                // once R5 reaches 7, so at most slots 0 to 6 are visited.
                uint _an = ctx.R5, _bn = 0x7u, _rn = unchecked(_an - _bn);
                ctx.N = (int)_rn < 0;
                ctx.V = (int)((_an ^ _bn) & (_an ^ _rn)) < 0;
            }

            // bge 0206c804
            if (ctx.N == ctx.V) {
                Cycles += CPUTiming.JumpCycles(0x0206C804u, true);
                goto L3;
            }
            Cycles += CPUTiming.FetchCycles(0x0206C7E0, 3, true); // Data (even-covered)
            Cycles += CPUTiming.FetchCycles(0x0206C800, 2, true); // Data (even-covered)

            // lsl r0,r5,#0x2
            ctx.R0 = ctx.R5 << 2;

            // add r0,r4,r0
            ctx.R0 = unchecked(ctx.R4 + ctx.R0);

            // ldr r1,[r0,#0x24]
            ctx.R1 = Word(ctx.R0 + 0x24u);
            {
            // R1 is the word at R4+0x24+R5*4; for R5 = 3 that is R4+0x30. A zero word ends the
            // first loop early and falls through to L3.
            uint _v = ctx.R1;
            ctx.Z = _v == 0u;
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0206C7E4u, true);
                goto L0;
            }
            }
// Second loop: R5 counts entries from 0, and R7 holds the entry size 0x30.
L3: ;

            // mov r5,#0x0
            Cycles += CPUTiming.FetchCycles(0x0206C800, 3, true); // Data (even-covered)
            ctx.R5 = unchecked(0x0u);

            // mov r7,#0x30
            ctx.R7 = unchecked(0x30u);

            // b 0206c830
            Cycles += CPUTiming.JumpCycles(0x0206C830u, true);
            goto L8;
// R0 becomes the entry address, which is the word at R4+0x40 plus R5 times 0x30; for R5 = 2 that
// is base+0x60. R1 is then the entry's word at offset 4.
L4: ;
            Cycles += CPUTiming.FetchCycles(0x0206C800, 7, true); // Data (even-covered)

            Recomp.NoteBlock(ctx, 0x0206C80A);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 0x0206C80A);
            }

            // mov r0,r5
            ctx.R0 = ctx.R5;

            // ldr r1,[r4,#0x40]
            ctx.R1 = Word(ctx.R4 + 0x40u);

            // mul r0,r7
            ctx.R0 = unchecked(ctx.R7 * ctx.R0);

            // add r0,r1,r0
            ctx.R0 = unchecked(ctx.R1 + ctx.R0);

            // ldr r1,[r0,#0x4]
            ctx.R1 = Word(ctx.R0 + 0x4u);

            // cmp r1,#0x2
            {
            // An entry whose word at offset 4 is not 2 goes to L6 and FUN_0206A638, with R0 still
            // holding the entry address.
            uint _v = unchecked(ctx.R1 - 2u);
            ctx.Z = _v == 0u;
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0206C828u, true);
                goto L6;
            }
            }

            Cycles += CPUTiming.FetchCycles(0x0206C800, 3, true); // Data (even-covered)

            // ldr r0,[r0]
            ctx.R0 = Word(ctx.R0);
            {
            // R0 now holds the pointer stored at the entry's offset 0. A null pointer skips the
            // call and moves on to the next entry.
            uint _v = ctx.R0;
            ctx.Z = _v == 0u;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0206C82Eu, true);
                goto L7;
            }
            }

            Cycles += CPUTiming.FetchCycles(0x0206C800, 1, true) + CPUTiming.FetchCycles(0x0206C820, 3, true); // Data (even-covered)

            // ldr r2,[r0]
            ctx.R2 = Word(ctx.R0);

            // add r1,r6,#0
            {
                // R2 holds the object's first word, and the word 0x10 past it becomes the call
                // target. R1 gets R6 as the argument beside the object in R0.
                uint _a = ctx.R6, _b = 0u, _r = unchecked(_a + _b);
                ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = _r;
            }

            // ldr r2,[r2,#0x10]
            ctx.R2 = Word(ctx.R2 + 0x10u);

            // blx r2
            {
                uint _target = ctx.R2;
                ctx.R14 = 0x0206C827u;
                // The target's own low bit decides the mode passed to JumpCycles, since the called
                // code may be ARM or Thumb.
                Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                Recomp.LookupFunc(_target).Invoke(ctx);
            }
            // Bit 0 of 0x0206C827 marked the Thumb return point 0x0206C826, which the resume and
            // return dispatch know as L5.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C826)) {
                return;
            }
L5: ;

            Cycles += CPUTiming.FetchCycles(0x0206C820, 1, true); // Data (even-covered)

            // b 0206c82e
            Cycles += CPUTiming.JumpCycles(0x0206C82Eu, true);
            goto L7;
L6: ;
            Cycles += CPUTiming.FetchCycles(0x0206C820, 3, true); // Data (even-covered)

            // add r1,r6,#0
            {
                uint _a = ctx.R6, _b = 0u, _r = unchecked(_a + _b);
                ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = _r;
            }

            // bl FUN_0206a638
            Cycles += CPUTiming.JumpCycles(0x0206A638u, true); // bl target arm9
            // R0 is still the entry address and R1 is R6 here. The return point 0x0206C82E is L7,
            // which advances to the next entry.
            ctx.R14 = 0x0206C82Fu;
            Recomp.PushActiveCall(0x0206C82E);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C82E)) {
                return;
            }
L7: ;
            Cycles += CPUTiming.FetchCycles(0x0206C820, 1, true); // Data (even-covered)

            // add r5,r5,#0x1
            ctx.R5 = unchecked(ctx.R5 + 1u);
// The loop test reloads the count at R4+0x44 on every pass, so a change made by one of the calls
// affects the bound.
L8: ;
            Cycles += CPUTiming.FetchCycles(0x0206C820, 3, true); // Data (even-covered)

            // ldr r0,[r4,#0x44]
            ctx.R0 = Word(ctx.R4 + 0x44u);

            // cmp r5,r0
            {
                // The unsigned compare keeps looping while R5 is below the count. A count of 0
                // skips the body, and R5 = 3 with a count of 3 exits.
                uint _an = ctx.R5, _bn = ctx.R0, _rn = unchecked(_an - _bn);
                ctx.N = (int)_rn < 0; ctx.Z = _rn == 0; ctx.C = _an >= _bn;
                ctx.V = (int)((_an ^ _bn) & (_an ^ _rn)) < 0;
            }

            // bcc 0206c80a
            if (!ctx.C) {
                Cycles += CPUTiming.JumpCycles(0x0206C80Au, true);
                goto L4;
            }
            Cycles += 1 + CPUTiming.FetchCycles(0x0206C820, 1, true); // Data (even-covered)

            // pop {r3, r4, r5, r6, r7, r15}
            r13 = ctx.R13;
            uint _retLR;
            {
                uint _pbase = r13;
                // R3 is reloaded from the lowest slot, which holds the caller's R3 unless the
                // first loop stored the count there.
                ctx.R3 = Read32(_pbase);
                ctx.R4 = Read32(_pbase + 4u);
                ctx.R5 = Read32(_pbase + 8u);
                ctx.R6 = Read32(_pbase + 12u);
                ctx.R7 = Read32(_pbase + 16u);
                _retLR = Read32(_pbase + 20u);
                Cycles -= CPUTiming.SequentialSaving(_pbase, 6, false);
                ctx.R13 = unchecked(r13 + 24u);
            }

            // return via popped pc (thumb bit drives return state)
            Cycles += CPUTiming.JumpCycles(_retLR, (_retLR & 1u) != 0u);

            if ((_retLR & ~1u) != _entry_rejoinPC) {
                uint _retPC = _retLR & ~1u;
                // A popped address equal to one of this function's labels continues there instead
                // of leaving, mirroring the resume table at entry.
                if (_retPC == 0x0206C7E4u) goto L0;
                if (_retPC == 0x0206C7F6u) goto L2;
                if (_retPC == 0x0206C804u) goto L3;
                if (_retPC == 0x0206C80Au) goto L4;
                if (_retPC == 0x0206C826u) goto L5;
                if (_retPC == 0x0206C828u) goto L6;
                if (_retPC == 0x0206C82Eu) goto L7;
                if (_retPC == 0x0206C830u) goto L8;
                // Any other address from 0x0206C7CA up to 0x0206C837 lies inside the body without
                // a label and throws.
                if (_retPC - 0x0206C7CAu < 0x6Eu) {
                    throw Recomp.JumpError("FUN_0206C7C8", 0x0206C836u, _retLR);
                }
                uint _retRejoin = ctx.R14;
                Recomp.IndirectJump(ctx, _retLR);
                Recomp.TailJump(ctx, _retRejoin, _entry_rejoinPC);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_retLR << 5) & 0x00000020u), 0xff);
            return;
        }
    }
}

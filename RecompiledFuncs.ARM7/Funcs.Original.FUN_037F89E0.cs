using LibRecomp;
using LibRecomp.ARM7;

using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;
using static LibRecomp.ARM7.CPUTiming;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Handles one pending request from the control block whose address is stored at
        /// 0x037F8C80. It validates the request, sets a category bit in the busy mask at
        /// base+0x428, calls the handler found in a per-category table, writes the result into the
        /// request, then clears the bit. R12 carries the rejection code, and 0 means accepted.
        /// </summary>
        public static void FUN_037F89E0(RecompContext ctx) {
            NoteEntry(0x037F89E0);
            // The Thumb bit is masked off so the bx lr at the end can tell a normal return apart
            // from a jump to one of this routine's own labels.
            uint returnTarget = ctx.R14 & 0xFFFFFFFE;
            // When unwinding resumes, control re-enters at the label recorded for the interrupted
            // call, so each label a call returns to or the final jump can reach is listed here.
            if (HasPendingResume) {
                if (TakePendingResume(0x037F8A7C)) goto LBL_0x037F8A7C;
                if (TakePendingResume(0x037F8A8C)) goto LBL_0x037F8A8C;
                if (TakePendingResume(0x037F8A98)) goto LBL_0x037F8A98;
                if (TakePendingResume(0x037F8AC8)) goto LBL_0x037F8AC8;
                if (TakePendingResume(0x037F8AE8)) goto LBL_0x037F8AE8;
                if (TakePendingResume(0x037F8B0C)) goto LBL_0x037F8B0C;
                if (TakePendingResume(0x037F8B38)) goto LBL_0x037F8B38;
                if (TakePendingResume(0x037F8B60)) goto LBL_0x037F8B60;
                if (TakePendingResume(0x037F8B68)) goto LBL_0x037F8B68;
                if (TakePendingResume(0x037F8B84)) goto LBL_0x037F8B84;
                if (TakePendingResume(0x037F8B8C)) goto LBL_0x037F8B8C;
                if (TakePendingResume(0x037F8BA0)) goto LBL_0x037F8BA0;
                if (TakePendingResume(0x037F8BA8)) goto LBL_0x037F8BA8;
                if (TakePendingResume(0x037F8BD8)) goto LBL_0x037F8BD8;
                if (TakePendingResume(0x037F8C08)) goto LBL_0x037F8C08;
                if (TakePendingResume(0x037F8C34)) goto LBL_0x037F8C34;
                if (TakePendingResume(0x037F8C58)) goto LBL_0x037F8C58;
                if (TakePendingResume(0x037F8C78)) goto LBL_0x037F8C78;
            }
            Cycles += 30;
            NoteBlock(ctx, 0x037F89E0);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x037F89E0);
            }
            // push {r3-r9, lr}
            uint t0 = (uint)ctx.R13;
            uint t1 = t0 - 32;
            Write32(t1, ctx.R3);
            Write32(t1 + 4, ctx.R4);
            Write32(t1 + 8, ctx.R5);
            Write32(t1 + 12, ctx.R6);
            Write32(t1 + 16, ctx.R7);
            Write32(t1 + 20, ctx.R8);
            Write32(t1 + 24, ctx.R9);
            Write32(t1 + 28, ctx.R14);
            Cycles -= SequentialSaving(t1, 8);
            ctx.R13 = t0 - 32;
            // R6 holds the address of the base pointer. The base is re-read through it at each use
            // rather than kept in a register.
            ctx.R6 = Word(0x037F8C80);
            // movs r12, #0x0
            ctx.R12 = 0x00000000;
            // ldr r1, [r6]
            ctx.R1 = Word(ctx.R6);
            // movs r4, r12
            ctx.R4 = ctx.R12;
            // addw r0, r1, #0x24
            ctx.R0 = ctx.R1 + 0x24;
            // addw r7, r0, #0x400
            ctx.R7 = ctx.R0 + 0x400;
            // ldrh r0, [r7, #4]
            ctx.R0 = Halfword(ctx.R7 + 0x4);
            // movs r8, #0x6
            ctx.R8 = 0x00000006;
            // cmp r0, #0x0
            {
                uint rLhs = ctx.R0;
                uint rRhs = 0x00000000;
                uint rRes = rLhs - rRhs;
                ctx.N = ((int)rRes < 0);
                ctx.Z = rRes == 0;
                ctx.C = (rLhs >= rRhs);
                ctx.V = ((int)((rLhs ^ rRhs) & (rLhs ^ rRes)) < 0);
            }
            // movs r2, #0x1
            ctx.R2 = 0x00000001;
            // bne 0x037F8C78
            if (!ctx.Z) {
                // A nonzero busy mask at base+0x428 means an earlier request still holds a
                // category bit, so nothing is read or changed.
                Cycles += 4;
                goto LBL_0x037F8C78;
            }
            Cycles += 12;
            // ldr r0, [r1, #0x200]
            ctx.R0 = Word(ctx.R1 + 0x200);
            // subs r1, r12, #1
            ctx.R1 = ctx.R12 - 1;
            // str r0, [r7]
            Write32(ctx.R7, ctx.R0);
            // cmp r0, r1
            {
                uint rLhs = ctx.R0;
                uint rRhs = ctx.R1;
                uint rRes = rLhs - rRhs;
                ctx.N = ((int)rRes < 0);
                ctx.Z = rRes == 0;
                ctx.C = (rLhs >= rRhs);
                ctx.V = ((int)((rLhs ^ rRhs) & (rLhs ^ rRes)) < 0);
            }
            // beq 0x037F8C78
            if (ctx.Z) {
                // R1 is 0 - 1 = 0xFFFFFFFF here, which marks "no request". The word has already
                // been copied to base+0x424 before this test.
                Cycles += 4;
                goto LBL_0x037F8C78;
            }
            // R5 = request + 2 * halfword[request+14]. For example, a count of 4 gives R5 =
            // request+8, so the trailer fields below sit at request+0x18 onward.
            Cycles += 24;
            // ldr r1, [r6]
            ctx.R1 = Word(ctx.R6);
            // ldrh r5, [r0, #14]
            ctx.R5 = Halfword(ctx.R0 + 0xE);
            // addw r14, r1, #768
            ctx.R14 = ctx.R1 + 768;
            // ldrh r1, [r14, #62]
            ctx.R1 = Halfword(ctx.R14 + 0x3E);
            // add.w r5, r0, r5, lsl #1
            ctx.R5 = ctx.R0 + (ctx.R5 << 1);
            // cmp r1, #0x0
            {
                // A nonzero halfword at base+0x33E rejects every request with 1 at R5+0x12 and
                // code 6 at R5+0x14. R4 is still 0 here, so clearing the mask later changes
                // nothing.
                uint rLhs = ctx.R1;
                uint rRhs = 0x00000000;
                uint rRes = rLhs - rRhs;
                ctx.N = ((int)rRes < 0);
                ctx.Z = rRes == 0;
                ctx.C = (rLhs >= rRhs);
                ctx.V = ((int)((rLhs ^ rRhs) & (rLhs ^ rRes)) < 0);
            }
            // it ne
        // strhne r2, [r5, #0x12]
            if (!ctx.Z) {
                Write16(ctx.R5 + 0x12, (ushort)ctx.R2);
            }
            // it ne
        // strhne r8, [r5, #0x14]
            if (!ctx.Z) {
                Write16(ctx.R5 + 0x14, (ushort)ctx.R8);
            }
            // bne 0x037F8C34
            if (!ctx.Z) {
                Cycles += 4;
                goto LBL_0x037F8C34;
            }
            Cycles += 16;
            // ldrh r1, [r0, #12]
            ctx.R1 = Halfword(ctx.R0 + 0xC);
            // ldrh r8, [r5, #16]
            ctx.R8 = Halfword(ctx.R5 + 0x10);
            // cmp r1, r8
            {
                // The type halfword at request+12 must match the copy at R5+0x10, or the request
                // is rejected with code 0xD.
                uint rLhs = ctx.R1;
                uint rRhs = ctx.R8;
                uint rRes = rLhs - rRhs;
                ctx.N = ((int)rRes < 0);
                ctx.Z = rRes == 0;
                ctx.C = (rLhs >= rRhs);
                ctx.V = ((int)((rLhs ^ rRhs) & (rLhs ^ rRes)) < 0);
            }
            // it ne
        // movne r0, #0xd
            if (!ctx.Z) {
                ctx.R0 = 0x0000000D;
            }
            // it ne
        // strhne r0, [r5, #0x14]
            if (!ctx.Z) {
                Write16(ctx.R5 + 0x14, (ushort)ctx.R0);
            }
            // bne 0x037F8C34
            if (!ctx.Z) {
                Cycles += 4;
                goto LBL_0x037F8C34;
            }
            Cycles += 6;
            // ands r8, r1, #0xff00
            ctx.R8 = ctx.R1 & 0x0000FF00;
            // cmp r8, #0x100
            {
                // The high byte of the type selects the category: 0x000, 0x100, 0x200 or 0x300.
                // Any other value goes to 0x037F8BA0, where it is rejected with code 3.
                uint rLhs = ctx.R8;
                uint rRhs = 0x00000100;
                uint rRes = rLhs - rRhs;
                ctx.N = ((int)rRes < 0);
                ctx.Z = rRes == 0;
                ctx.V = ((int)((rLhs ^ rRhs) & (rLhs ^ rRes)) < 0);
            }
            // This reproduces a signed bgt/beq/blt chain: greater goes on to the 0x200 test, equal
            // goes to the 0x100 case, and less is taken as 0x000 only when the value is zero.
            if (!ctx.Z && ctx.N == ctx.V) {
                Cycles += 4;
            } else {
                Cycles += 2;
                if (ctx.N == ctx.V) {
                    Cycles += 4;
                    goto LBL_0x037F8AC8;
                }
                Cycles += 4;
                // cmp r8, #0x0
                {
                    uint rRes = ctx.R8;
                    ctx.Z = rRes == 0;
                }
                if (ctx.Z) {
                    Cycles += 4;
                    goto LBL_0x037F8A98;
                }
                Cycles += 2;
                Cycles += 4;
                goto LBL_0x037F8BA0;
            }
        LBL_0x037F8A7C:
            Cycles += 4;
            // cmp r8, #0x200
            {
                uint rLhs = ctx.R8;
                uint rRhs = 0x00000200;
                uint rRes = rLhs - rRhs;
                ctx.N = ((int)rRes < 0);
                ctx.Z = rRes == 0;
                ctx.V = ((int)((rLhs ^ rRhs) & (rLhs ^ rRes)) < 0);
            }
            if (!ctx.Z && ctx.N == ctx.V) {
                Cycles += 4;
            } else {
                Cycles += 2;
                if (ctx.Z) {
                    Cycles += 4;
                    goto LBL_0x037F8AE8;
                }
                Cycles += 2;
                Cycles += 4;
                goto LBL_0x037F8BA0;
            }
        LBL_0x037F8A8C:
            Cycles += 4;
            // cmp r8, #0x300
            {
                uint rRes = ctx.R8 - 768;
                ctx.Z = rRes == 0;
            }
            if (ctx.Z) {
                Cycles += 4;
                goto LBL_0x037F8B8C;
            }
            Cycles += 2;
            Cycles += 4;
            goto LBL_0x037F8BA0;
        // Category 0x000: mask bit 1, index range 0..11. If bit 0 is already set in the busy mask,
        // the request gets code 2 and the state check is skipped.
        LBL_0x037F8A98:
            Cycles += 20;
            // ldrh r4, [r7, #4]
            ctx.R4 = Halfword(ctx.R7 + 0x4);
            ctx.R3 = Word(0x037F8C84);
            // tst.w r4, #0x1
            {
                uint rRes = ctx.R4 & 0x00000001;
                ctx.Z = rRes == 0;
            }
            // and r1, r1, #0xff
            ctx.R1 = ctx.R1 & 0x000000FF;
            // mov r4, r2
            ctx.R4 = ctx.R2;
            // movs r9, #0xb
            ctx.R9 = 0x0000000B;
            // it ne
        // movne r12, #0x2
            if (!ctx.Z) {
                ctx.R12 = 0x00000002;
            }
            if (!ctx.Z) {
                Cycles += 4;
                goto LBL_0x037F8BA8;
            }
            Cycles += 10;
            // ldrh r8, [r14, #76]
            ctx.R8 = Halfword(ctx.R14 + 0x4C);
            // cmp r8, #0x20
            {
                // Otherwise a state halfword at base+0x34C below 0x20 gives code 1, which is R4
                // after it was set to 1.
                uint rLhs = ctx.R8;
                uint rRhs = 0x00000020;
                ctx.C = (rLhs >= rRhs);
            }
            // it lo
        // movlo r12, r4
            if (!ctx.C) {
                ctx.R12 = ctx.R4;
            }
            Cycles += 4;
            goto LBL_0x037F8BA8;
        // Category 0x100: mask bit 2, index range 0..5. Code 1 unless the state halfword at
        // base+0x34C is exactly 0x40. There is no busy-bit check in this case.
        LBL_0x037F8AC8:
            Cycles += 20;
            // ldrh r4, [r14, #76]
            ctx.R4 = Halfword(ctx.R14 + 0x4C);
            ctx.R3 = Word(0x037F8C88);
            // cmp r4, #0x40
            {
                uint rLhs = ctx.R4;
                uint rRhs = 0x00000040;
                uint rRes = rLhs - rRhs;
                ctx.Z = rRes == 0;
            }
            // and r1, r1, #0xff
            ctx.R1 = ctx.R1 & 0x000000FF;
            // movs r4, #0x2
            ctx.R4 = 0x00000002;
            // movs r9, #0x5
            ctx.R9 = 0x00000005;
            // it ne
        // movne r12, r2
            if (!ctx.Z) {
                ctx.R12 = ctx.R2;
            }
            Cycles += 4;
            goto LBL_0x037F8BA8;
        // Category 0x200 is split by the low byte into four sub-tables of 0x40 entries each. Low
        // byte 0x00-0x3F uses mask 4, range 0..24, and code 1 when the state is below 0x10.
        LBL_0x037F8AE8:
            Cycles += 6;
            // ands r1, r1, #0xff
            ctx.R1 = ctx.R1 & 0x000000FF;
            // cmp r1, #0x40
            {
                uint rLhs = ctx.R1;
                uint rRhs = 0x00000040;
                ctx.C = (rLhs >= rRhs);
            }
            if (ctx.C) {
                Cycles += 4;
            } else {
                Cycles += 16;
                // ldrh r3, [r14, #76]
                ctx.R3 = Halfword(ctx.R14 + 0x4C);
                // mov r4, #0x4
                ctx.R4 = 0x00000004;
                // cmp r3, #0x10
                {
                    uint rLhs = ctx.R3;
                    uint rRhs = 0x00000010;
                    ctx.C = (rLhs >= rRhs);
                }
                ctx.R3 = Word(0x037F8C8C);
                // it lo
        // movlo r12, r2
                if (!ctx.C) {
                    ctx.R12 = ctx.R2;
                }
                Cycles += 4;
                goto LBL_0x037F8B60;
            }
        LBL_0x037F8B0C:
            Cycles += 4;
            // cmp r1, #0x80
            {
                uint rLhs = ctx.R1;
                uint rRhs = 0x00000080;
                ctx.C = (rLhs >= rRhs);
            }
            if (ctx.C) {
                Cycles += 4;
            } else {
                // Low byte 0x40-0x7F uses mask 8, range 0..6, and code 1 unless the state is 0x40.
                // The shift pair keeps 16 bits, so 0x45 becomes index 5.
                Cycles += 22;
                // ldrh r3, [r14, #76]
                ctx.R3 = Halfword(ctx.R14 + 0x4C);
                // sub.w r1, r1, #0x40
                ctx.R1 = ctx.R1 - 64;
                // cmp r3, #0x40
                {
                    uint rRes = ctx.R3 - 64;
                    ctx.Z = rRes == 0;
                }
                // lsls r1, r1, #16
                ctx.R1 = ctx.R1 << 16;
                ctx.R3 = Word(0x037F8C90);
                // it ne
        // movne r12, r2
                if (!ctx.Z) {
                    ctx.R12 = ctx.R2;
                }
                // lsrs r1, r1, #16
                ctx.R1 = ctx.R1 >> 16;
                // mov r4, #0x8
                ctx.R4 = 0x00000008;
                Cycles += 4;
                goto LBL_0x037F8B84;
            }
        LBL_0x037F8B38:
            Cycles += 8;
            // ldrh r3, [r14, #76]
            ctx.R3 = Halfword(ctx.R14 + 0x4C);
            // cmp r1, #0xc0
            {
                uint rLhs = ctx.R1;
                uint rRhs = 0x000000C0;
                ctx.C = (rLhs >= rRhs);
            }
            if (ctx.C) {
                Cycles += 4;
                goto LBL_0x037F8B68;
            }
            // Low byte 0x80-0xBF uses mask 0x10, range 0..24, and code 1 when the state is below
            // 0x10.
            Cycles += 16;
            // cmp r3, #0x10
            {
                uint rLhs = ctx.R3;
                uint rRhs = 0x00000010;
                ctx.C = (rLhs >= rRhs);
            }
            // sub.w r1, r1, #0x80
            ctx.R1 = ctx.R1 - 128;
            // lsls r1, r1, #16
            ctx.R1 = ctx.R1 << 16;
            ctx.R3 = Word(0x037F8C94);
            // it lo
        // movlo r12, r2
            if (!ctx.C) {
                ctx.R12 = ctx.R2;
            }
            // lsrs r1, r1, #16
            ctx.R1 = ctx.R1 >> 16;
            // mov r4, #0x10
            ctx.R4 = 0x00000010;
        LBL_0x037F8B60:
            Cycles += 4;
            // movs r9, #0x18
            ctx.R9 = 0x00000018;
            Cycles += 4;
            goto LBL_0x037F8BA8;
        // Low byte 0xC0-0xFF uses mask 0x20, range 0..6, and code 1 when the state is below 0x10.
        LBL_0x037F8B68:
            Cycles += 16;
            // cmp r3, #0x10
            {
                uint rLhs = ctx.R3;
                uint rRhs = 0x00000010;
                ctx.C = (rLhs >= rRhs);
            }
            // sub.w r1, r1, #0xc0
            ctx.R1 = ctx.R1 - 192;
            // lsls r1, r1, #16
            ctx.R1 = ctx.R1 << 16;
            ctx.R3 = Word(0x037F8C98);
            // it lo
        // movlo r12, r2
            if (!ctx.C) {
                ctx.R12 = ctx.R2;
            }
            // lsrs r1, r1, #16
            ctx.R1 = ctx.R1 >> 16;
            // mov r4, #0x20
            ctx.R4 = 0x00000020;
        LBL_0x037F8B84:
            Cycles += 4;
            // movs r9, #0x6
            ctx.R9 = 0x00000006;
            Cycles += 4;
            goto LBL_0x037F8BA8;
        // Category 0x300: mask 0x40, range 0..11, with no state or busy check, so R12 stays 0.
        LBL_0x037F8B8C:
            Cycles += 12;
            ctx.R3 = Word(0x037F8C9C);
            // and r1, r1, #0xff
            ctx.R1 = ctx.R1 & 0x000000FF;
            // mov r4, #0x40
            ctx.R4 = 0x00000040;
            // movs r9, #0xb
            ctx.R9 = 0x0000000B;
            Cycles += 4;
            goto LBL_0x037F8BA8;
        // With index 1 and maximum 0, the range check that follows always gives code 3. R4 keeps
        // its entry value of 0.
        LBL_0x037F8BA0:
            Cycles += 4;
            // movs r1, #0x1
            ctx.R1 = 0x00000001;
            // movs r9, #0x0
            ctx.R9 = 0x00000000;
        LBL_0x037F8BA8:
            Cycles += 6;
            // cmp r1, r9
            {
                uint rLhs = ctx.R1;
                uint rRhs = ctx.R9;
                uint rRes = rLhs - rRhs;
                ctx.Z = rRes == 0;
                ctx.C = (rLhs >= rRhs);
            }
            // it hi
        // movhi r12, #0x3
            if (ctx.C && !ctx.Z) {
                // An index above the maximum gives code 3, replacing any code set earlier. The
                // limit is inclusive: for category 0x000, index 12 is rejected and 11 is accepted.
                ctx.R12 = 0x00000003;
            }
            if (ctx.C && !ctx.Z) {
                Cycles += 4;
            } else {
                // Table entries are 8 bytes: the minimum count at +0, the minimum for R5+0x12 at
                // +2, and the handler address at +4. Index 3 reads its entry at table+24.
                Cycles += 22;
                // lsls r14, r1, #3
                ctx.R14 = ctx.R1 << 3;
                // ldrh r9, [r0, #14]
                ctx.R9 = Halfword(ctx.R0 + 0xE);
                // ldrh r8, [r3, r14]
                ctx.R8 = Halfword(ctx.R3 + ctx.R14);
                // cmp r9, r8
                {
                    uint rLhs = ctx.R9;
                    uint rRhs = ctx.R8;
                    ctx.C = (rLhs >= rRhs);
                }
                // it hs
        // addhs r14, r3, r14
                if (ctx.C) {
                    ctx.R14 = ctx.R3 + ctx.R14;
                }
                // it hs
        // ldrhhs r8, [r5, #0x12]
                if (ctx.C) {
                    Cycles += 2;
                    ctx.R8 = Halfword(ctx.R5 + 0x12);
                }
                // it hs
        // ldrhhs r14, [r14, #0x2]
                if (ctx.C) {
                    Cycles += 2;
                    ctx.R14 = Halfword(ctx.R14 + 0x2);
                }
                // it hs
        // cmphs r8, r14
                if (ctx.C) {
                    uint n = ctx.R8;
                    uint m = ctx.R14;
                    ctx.C = (n >= m);
                }
                // it lo
        // movlo r12, #0x4
                if (!ctx.C) {
                    // Failing either minimum gives code 4, which also replaces an earlier code 1
                    // or 2.
                    ctx.R12 = 0x00000004;
                }
            }
        LBL_0x037F8BD8:
            Cycles += 8;
        // cmp r12, #0x0
            {
                uint rLhs = ctx.R12;
                uint rRhs = 0x00000000;
                uint rRes = rLhs - rRhs;
                ctx.N = ((int)rRes < 0);
                ctx.Z = rRes == 0;
                ctx.C = (rLhs >= rRhs);
                ctx.V = ((int)((rLhs ^ rRhs) & (rLhs ^ rRes)) < 0);
            }
            // it ne
        // strhne r2, [r5, #0x12]
            if (!ctx.Z) {
                // On rejection the request gets 1 at R5+0x12 and the code at R5+0x14, and no
                // handler runs.
                Write16(ctx.R5 + 0x12, (ushort)ctx.R2);
            }
            // it ne
        // strhne r12, [r5, #0x14]
            if (!ctx.Z) {
                Write16(ctx.R5 + 0x14, (ushort)ctx.R12);
            }
            // bne 0x037F8C34
            if (!ctx.Z) {
                Cycles += 4;
                goto LBL_0x037F8C34;
            }
            // The category bit is set before the call, so a call made while the handler runs
            // returns at the busy test without starting another request.
            Cycles += 20;
            // ldrh r2, [r7, #4]
            ctx.R2 = Halfword(ctx.R7 + 0x4);
            // add.w r1, r3, r1, lsl #3
            ctx.R1 = ctx.R3 + (ctx.R1 << 3);
            // orrs r2, r4
            ctx.R2 = ctx.R2 | ctx.R4;
            // strh r2, [r7, #4]
            Write16(ctx.R7 + 0x4, (ushort)ctx.R2);
            // ldr r2, [r1, #4]
            ctx.R2 = Word(ctx.R1 + 0x4);
            // addw r1, r5, #16
            ctx.R1 = ctx.R5 + 16;
            // The handler is called with R0 = the request and R1 = R5+16.
            ctx.R14 = 0x037F8C08;
            // blx r2
            uint callTarget = ctx.R2;
            // Bit 0 of the handler address selects Thumb state, as with blx.
            Cycles += JumpCycles(callTarget, (callTarget & 1) != 0);
            ctx.R14 = 0x037F8C08;
            LookupFunc(callTarget)(ctx);
            // If unwinding and this frame is not the resume point, the return leaves the rest of
            // the routine to run when execution resumes here.
            if (IsUnwinding && !TryResumeAt(0x037F8C08)) return;
        // The result is truncated to 16 bits and read back, so the compares below see the stored
        // halfword.
        LBL_0x037F8C08:
            Cycles += 10;
            // strh r0, [r5, #0x14]
            Write16(ctx.R5 + 0x14, (ushort)ctx.R0);
            // ldrh r0, [r5, #0x14]
            ctx.R0 = Halfword(ctx.R5 + 0x14);
            // cmp r0, #0x80
            {
                uint rLhs = ctx.R0;
                uint rRhs = 0x00000080;
                uint rRes = rLhs - rRhs;
                ctx.N = ((int)rRes < 0);
                ctx.Z = rRes == 0;
                ctx.C = (rLhs >= rRhs);
                ctx.V = ((int)((rLhs ^ rRhs) & (rLhs ^ rRes)) < 0);
            }
            // beq 0x037F8C78
            if (ctx.Z) {
                // Result 0x80 returns at once: the category bit stays set and no completion step
                // runs, so later calls stop at the busy test.
                Cycles += 4;
                goto LBL_0x037F8C78;
            }
            Cycles += 14;
            // cmp r0, #0x81
            {
                uint rLhs = ctx.R0;
                uint rRhs = 0x00000081;
                uint rRes = rLhs - rRhs;
                ctx.N = ((int)rRes < 0);
                ctx.Z = rRes == 0;
                ctx.C = (rLhs >= rRhs);
                ctx.V = ((int)((rLhs ^ rRhs) & (rLhs ^ rRes)) < 0);
            }
            // it eq
            if (ctx.Z) {
        // ldrheq r1, [r7, #4]
                Cycles += 2;
                // Result 0x81 clears only the category bit and skips the call to FUN_037F8CA0; the
                // base+0x208 check below still runs.
                ctx.R1 = Halfword(ctx.R7 + 0x4);
            }
            // it eq
        // mvneq r0, r4
            if (ctx.Z) {
                ctx.R0 = ~ctx.R4;
            }
            // it eq
        // lsleq r0, r0, #16
            if (ctx.Z) {
                ctx.R0 = ctx.R0 << 16;
            }
            // it eq
            if (ctx.Z) {
        // andeq r0, r1, r0, lsr #16
                ctx.R0 = ctx.R1 & ctx.R0 >> 16;
            }
            // it eq
        // strheq r0, [r7, #4]
            if (ctx.Z) {
                Write16(ctx.R7 + 0x4, (ushort)ctx.R0);
            }
            // beq 0x037F8C58
            if (ctx.Z) {
                Cycles += 4;
                goto LBL_0x037F8C58;
            }
        // Clears bit R4 from the busy mask. For R4 = 8: ~8 << 16 >> 16 = 0xFFF7. When R4 is 0 the
        // mask is unchanged.
        LBL_0x037F8C34:
            Cycles += 24;
            // ldrh r1, [r7, #4]
            ctx.R1 = Halfword(ctx.R7 + 0x4);
            // mvns r0, r4
            ctx.R0 = ~ctx.R4;
            // lsls r0, r0, #16
            ctx.R0 = ctx.R0 << 16;
            // and.w r0, r1, r0, lsr #16
            ctx.R0 = ctx.R1 & ctx.R0 >> 16;
            // strh r0, [r7, #4]
            Write16(ctx.R7 + 0x4, (ushort)ctx.R0);
            // ldr r0, [r6]
            ctx.R0 = Word(ctx.R6);
            // ldr r1, [r7]
            ctx.R1 = Word(ctx.R7);
            // addw r0, r0, #512
            ctx.R0 = ctx.R0 + 512;
            // FUN_037F8CA0 receives R0 = base+0x200 and R1 = the request pointer saved at
            // base+0x424.
            Cycles += 4;
            ctx.R14 = 0x037F8C58;
            PushActiveCall(0x037F8C58);
            Funcs.FUN_037F8CA0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x037F8C58)) return;
        LBL_0x037F8C58:
            Cycles += 14;
            // ldr r0, [r6]
            ctx.R0 = Word(ctx.R6);
            // addw r0, r0, #512
            ctx.R0 = ctx.R0 + 512;
            // ldrh r0, [r0, #8]
            ctx.R0 = Halfword(ctx.R0 + 0x8);
            // cmp r0, #0x0
            {
                uint rLhs = ctx.R0;
                uint rRhs = 0x00000000;
                uint rRes = rLhs - rRhs;
                ctx.N = ((int)rRes < 0);
                ctx.Z = rRes == 0;
                ctx.C = (rLhs >= rRhs);
                ctx.V = ((int)((rLhs ^ rRhs) & (rLhs ^ rRes)) < 0);
            }
            // FUN_037F84F4 is called with (2, 0xB) only when the halfword at base+0x208 is
            // nonzero.
            if (ctx.Z) {
                Cycles += 4;
            } else {
                Cycles += 6;
                // movs r0, #0x2
                ctx.R0 = 0x00000002;
                // movs r1, #0xb
                ctx.R1 = 0x0000000B;
                Cycles += 4;
                ctx.R14 = 0x037F8C78;
                PushActiveCall(0x037F8C78);
                Funcs.FUN_037F84F4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037F8C78)) return;
            }
        LBL_0x037F8C78:
            Cycles += 6;
            // pop {r3-r9, lr}
            uint t2 = (uint)ctx.R13;
            uint t3 = t2;
            ctx.R3 = Read32(t3); 
            ctx.R4 = Read32(t3 + 4); 
            ctx.R5 = Read32(t3 + 8); 
            ctx.R6 = Read32(t3 + 12); 
            ctx.R7 = Read32(t3 + 16); 
            ctx.R8 = Read32(t3 + 20); 
            ctx.R9 = Read32(t3 + 24); 
            ctx.R14 = Read32(t3 + 28); 
            Cycles -= SequentialSaving(t3, 8);
            ctx.R13 = t2 + 32;
        // bx lr
            uint __t = ctx.R14;
            Cycles += JumpCycles(__t, (__t & 1) != 0);
            // The usual exit: LR matches the caller's return address.
            if ((__t & 0xFFFFFFFE) == returnTarget) goto POP_RETURN_TARGET;
            // A restored LR equal to a label inside this routine continues there rather than
            // leaving.
            switch (__t & 0xFFFFFFFE) {
                case 0x037F8A7C: goto LBL_0x037F8A7C;
                case 0x037F8A8C: goto LBL_0x037F8A8C;
                case 0x037F8A98: goto LBL_0x037F8A98;
                case 0x037F8AC8: goto LBL_0x037F8AC8;
                case 0x037F8AE8: goto LBL_0x037F8AE8;
                case 0x037F8B0C: goto LBL_0x037F8B0C;
                case 0x037F8B38: goto LBL_0x037F8B38;
                case 0x037F8B60: goto LBL_0x037F8B60;
                case 0x037F8B68: goto LBL_0x037F8B68;
                case 0x037F8B84: goto LBL_0x037F8B84;
                case 0x037F8B8C: goto LBL_0x037F8B8C;
                case 0x037F8BA0: goto LBL_0x037F8BA0;
                case 0x037F8BA8: goto LBL_0x037F8BA8;
                case 0x037F8BD8: goto LBL_0x037F8BD8;
                case 0x037F8C08: goto LBL_0x037F8C08;
                case 0x037F8C34: goto LBL_0x037F8C34;
                case 0x037F8C58: goto LBL_0x037F8C58;
                case 0x037F8C78: goto LBL_0x037F8C78;
            }
            uint jumpDest = __t & 0xFFFFFFFE;
            // Any other target inside this routine's range has no label to jump to, so it is
            // reported as an error instead of being run.
            if (jumpDest >= 0x037F89E2 && jumpDest < 0x037F8C80) {
                throw JumpError("FUN_037F89E0", 0x037F8C7C, __t);
            }
            // Targets outside the routine are run as an indirect jump, and control then returns to
            // the original caller.
            uint linkValue = ctx.R14;
            IndirectJump(ctx, __t);
            TailJump(ctx, linkValue, returnTarget);
        POP_RETURN_TARGET:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1) << 5, 255);
        }
    }
}

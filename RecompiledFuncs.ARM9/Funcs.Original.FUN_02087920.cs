/*
 * Runs the guest routine entered at 0x02087920 against the emulated register context in ctx. It
 * selects a record by the incoming R0, using a stride of 176 bytes from base 35282664, and fills
 * part of it with fixed start values. It then copies many fields into the record from a stack
 * buffer that FUN_0206B9A8 fills at SP+16; when the word at SP+124 equals -2, those reads use base
 * 0 instead. Further fields come from lookup tables or are rescaled through FUN_020185E8, which is
 * always given a product and 100, and special cases depend on the record's signed halfword at
 * offset 2. It ends by calling FUN_020874EC with the incoming argument. Cycle costs go to
 * Scheduler.Cycles throughout, and each label can be re-entered through the pending-resume chain
 * at the top.
 */
using System;
using System.Runtime.CompilerServices;
using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads R0 as the record index and R13 as the stack pointer. On a normal exit it restores
        /// R3–R7 and SP and returns through the popped return address; the method itself produces
        /// no return value in ctx.
        /// </summary>
        public static void FUN_02087920(RecompContext ctx)
        {
            // 34109728 is 0x02087920, the guest entry address that the method name refers to.
            LibRecomp.ARM9.Recomp.NoteEntry(34109728U);
            // Bit 0 of a return address carries the Thumb state, so it is cleared here. The
            // epilogue compares this value with the popped return address to tell an ordinary
            // return from a jump elsewhere.
            uint r14 = ctx.R14 & 4294967294U;
            // Each TakePendingResume call tests one even guest address, and each address is the
            // decimal form of the label it jumps to (34109754 is 0x0208793A). A match enters the
            // body mid-way and skips the prologue. The registers and stack frame in ctx must
            // therefore already hold the state from the earlier pass through this method.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109754U))
                    goto L_0208793A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109832U))
                    goto L_02087988;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109844U))
                    goto L_02087994;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109874U))
                    goto L_020879B2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109892U))
                    goto L_020879C4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109894U))
                    goto L_020879C6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109912U))
                    goto L_020879D8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109914U))
                    goto L_020879DA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109932U))
                    goto L_020879EC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109934U))
                    goto L_020879EE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109952U))
                    goto L_02087A00;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109954U))
                    goto L_02087A02;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109972U))
                    goto L_02087A14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109974U))
                    goto L_02087A16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109992U))
                    goto L_02087A28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34109994U))
                    goto L_02087A2A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110012U))
                    goto L_02087A3C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110014U))
                    goto L_02087A3E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110032U))
                    goto L_02087A50;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110034U))
                    goto L_02087A52;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110052U))
                    goto L_02087A64;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110054U))
                    goto L_02087A66;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110072U))
                    goto L_02087A78;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110074U))
                    goto L_02087A7A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110092U))
                    goto L_02087A8C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110094U))
                    goto L_02087A8E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110112U))
                    goto L_02087AA0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110114U))
                    goto L_02087AA2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110132U))
                    goto L_02087AB4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110134U))
                    goto L_02087AB6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110152U))
                    goto L_02087AC8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110154U))
                    goto L_02087ACA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110172U))
                    goto L_02087ADC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110174U))
                    goto L_02087ADE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110188U))
                    goto L_02087AEC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110200U))
                    goto L_02087AF8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110202U))
                    goto L_02087AFA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110240U))
                    goto L_02087B20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110258U))
                    goto L_02087B32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110260U))
                    goto L_02087B34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110284U))
                    goto L_02087B4C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110286U))
                    goto L_02087B4E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110296U))
                    goto L_02087B58;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110308U))
                    goto L_02087B64;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110334U))
                    goto L_02087B7E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110336U))
                    goto L_02087B80;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110360U))
                    goto L_02087B98;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110362U))
                    goto L_02087B9A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110386U))
                    goto L_02087BB2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110388U))
                    goto L_02087BB4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110426U))
                    goto L_02087BDA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110444U))
                    goto L_02087BEC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110446U))
                    goto L_02087BEE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110464U))
                    goto L_02087C00;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110466U))
                    goto L_02087C02;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110656U))
                    goto L_02087CC0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110658U))
                    goto L_02087CC2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110678U))
                    goto L_02087CD6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110680U))
                    goto L_02087CD8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110700U))
                    goto L_02087CEC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110702U))
                    goto L_02087CEE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110722U))
                    goto L_02087D02;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110724U))
                    goto L_02087D04;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110744U))
                    goto L_02087D18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110746U))
                    goto L_02087D1A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110766U))
                    goto L_02087D2E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110768U))
                    goto L_02087D30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110788U))
                    goto L_02087D44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110790U))
                    goto L_02087D46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110810U))
                    goto L_02087D5A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110812U))
                    goto L_02087D5C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110860U))
                    goto L_02087D8C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110882U))
                    goto L_02087DA2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110890U))
                    goto L_02087DAA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110924U))
                    goto L_02087DCC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110948U))
                    goto L_02087DE4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110958U))
                    goto L_02087DEE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34110978U))
                    goto L_02087E02;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111008U))
                    goto L_02087E20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111026U))
                    goto L_02087E32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111038U))
                    goto L_02087E3E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111044U))
                    goto L_02087E44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111060U))
                    goto L_02087E54;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111082U))
                    goto L_02087E6A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111092U))
                    goto L_02087E74;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111110U))
                    goto L_02087E86;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111124U))
                    goto L_02087E94;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111134U))
                    goto L_02087E9E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111140U))
                    goto L_02087EA4;
            }
            // Charges fetch cycles for the first block and records the block start. It services
            // due events before any state is changed, so a handler sees the registers exactly as
            // they were at entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(34109728u, 13, true);
            Recomp.NoteBlock(ctx, 34109728u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34109728u);
            uint r13_sub24;
            {
                // Pushes R3–R7 and R14 as six ascending words from SP-24, so R3 sits at the lowest
                // address and R14 at SP-4. SequentialSaving takes back cycles for the burst. The
                // epilogue pops the same six words in the same order.
                uint _stackPtr = ctx.R13;
                r13_sub24 = _stackPtr - 24U;
                Memory.Write32(r13_sub24, ctx.R3);
                Memory.Write32(r13_sub24 + 4u, ctx.R4);
                Memory.Write32(r13_sub24 + 8u, ctx.R5);
                Memory.Write32(r13_sub24 + 12u, ctx.R6);
                Memory.Write32(r13_sub24 + 16u, ctx.R7);
                Memory.Write32(r13_sub24 + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_sub24, 6, true);
                ctx.R13 = _stackPtr - 24U;
            }
            // Reserves a 128-byte frame. [SP] holds the incoming R0, [SP+4] holds a pointer to
            // record offset 2, and [SP+8] and [SP+12] are scratch for the scaling loop. The buffer
            // handed to FUN_0206B9A8 starts at SP+16, and the word at SP+124 is the -2 test value.
            ctx.R13 -= 128u;
            ctx.R1 = 176U;
            ctx.R5 = ctx.R0;
            // Multiplies the index by 176 to get the record's byte offset; for example, R0 = 3
            // gives R5 = 528. The product wraps in 32 bits. R5 keeps this offset until the
            // epilogue, and every constant address below is added to it.
            var _smul_lhs = ctx.R1; var _smul_rhs = ctx.R5;
            unchecked { ctx.R5 = _smul_lhs * _smul_rhs; }
            // Charges a word-read cost at the given address for the constant loaded on the next
            // line. The same pairing comes before every large constant in the method.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110484u);
            // 35282666 is 2 above 35282664, the record base that R4 takes later. Every large
            // constant in the 35282xxx range is that base plus a field offset, and this one
            // selects offset 2.
            ctx.R1 = 35282666U;
            // Saves the incoming index at [SP]. The block at 1114 and the final call at 1362
            // reload it from there, because R0 is reused right away.
            Memory.Write32(ctx.R13, ctx.R0);
            // Computes the address of record offset 2 with full flag updates, and keeps it at
            // [SP+4]. The three signed tests near the end read the halfword through that pointer.
            uint _add_lhs = ctx.R1; uint _add_rhs = ctx.R5; uint _add_res = _add_lhs + _add_rhs; ctx.N = (int)_add_res < 0; ctx.Z = _add_res == 0; ctx.C = _add_res < _add_lhs; ctx.V = (int)((_add_lhs ^ _add_res) & (_add_rhs ^ _add_res)) < 0; ctx.R0 = _add_res;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            // Sets up the two arguments for FUN_0206B9A8: R1 is the unsigned halfword at record
            // offset 2, and R0 points at the stack buffer at SP+16.
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R5);
            ctx.R0 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33995176u, true);
            // Sets the link value to the resume address plus 1, so bit 0 marks a return in Thumb
            // state. PushActiveCall records the even address, which TryResumeAt later matches
            // against.
            ctx.R14 = 34109755u;
            Recomp.PushActiveCall(34109754u);
            Funcs.FUN_0206B9A8(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress, TryResumeAt decides whether this frame
            // continues at the call's return point. When it refuses, the method exits at once,
            // without its epilogue, and the unwind goes on in the caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34109754U)) return;
            L_0208793A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109728u, 3, true) + CPUTiming.FetchCycles(34109760u, 16, true) + CPUTiming.FetchCycles(34109792u, 16, true) + CPUTiming.FetchCycles(34109824u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110488u);
            // Sets fixed start values at these record offsets: +6 = 1, word +8 = 0, +13 = 3, +14 =
            // 1, +12 = 0, and bytes +15 to +17 = 0. It also sets halfwords +18, +20 and +22 to 0,
            // bytes +24 to +26 to 0, and halfword +58 to 0. R1 still holds 1 when +14 is written,
            // and R2 holds the 0 used everywhere else.
            ctx.R0 = 35282670U;
            ctx.R1 = 1U;
            Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110492u);
            ctx.R0 = 35282672U;
            ctx.R2 = 0U;
            Memory.Write32(ctx.R0 + ctx.R5, ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110496u);
            ctx.R3 = 35282677U;
            ctx.R0 = 3U;
            Memory.Write8(ctx.R3 + ctx.R5, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110500u);
            ctx.R3 = 35282678U;
            Memory.Write8(ctx.R3 + ctx.R5, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110504u);
            ctx.R1 = 35282676U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110508u);
            ctx.R1 = 35282679U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110512u);
            ctx.R1 = 35282680U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110516u);
            ctx.R1 = 35282681U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110520u);
            ctx.R1 = 35282682U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110524u);
            ctx.R1 = 35282684U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110528u);
            ctx.R1 = 35282686U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110532u);
            ctx.R1 = 35282688U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110536u);
            ctx.R1 = 35282689U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110540u);
            ctx.R1 = 35282690U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            // R0 still holds 3 from the store to +13, so R1 becomes 3 - 4, which wraps to
            // 0xFFFFFFFF. The store below writes its low byte, 0xFF, into record offset +27.
            ctx.R1 = ctx.R0 - 4u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110544u);
            ctx.R0 = 35282691U;
            Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110548u);
            ctx.R0 = 35282722U;
            Memory.Write16(ctx.R0 + ctx.R5, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110552u);
            // R4 becomes the record's absolute base address and keeps that value until 1225. R0
            // and R2 both start at 0: R2 is the first loop's counter and R0 is the value it
            // writes.
            ctx.R0 = 35282664U;
            ctx.R4 = ctx.R0 + ctx.R5;
            ctx.R0 = ctx.R2;
            L_02087988:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109824u, 5, true);
            // The loop head records its block and services due events on every pass, so scheduled
            // events still run in the middle of the loop.
            Recomp.NoteBlock(ctx, 34109832u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34109832u);
            // Clears bytes +29 to +32 of the record. R2 is incremented before the compare, and N
            // != V is the signed less-than test, so the loop stops after R2 = 3 has been used and
            // R2 has reached 4.
            ctx.R1 = ctx.R4 + ctx.R2;
            ctx.R2 = ctx.R2 + 1u;
            Memory.Write8(ctx.R1 + 29u, (byte)ctx.R0);
            uint _cmp_lhs1 = ctx.R2; uint _cmp_rhs1 = 4U; uint _cmp_res1 = _cmp_lhs1 - _cmp_rhs1; ctx.N = (int)_cmp_res1 < 0; ctx.V = (int)((_cmp_lhs1 ^ _cmp_rhs1) & (_cmp_lhs1 ^ _cmp_res1)) < 0;
            if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34109832u, true);
            goto L_02087988;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34109824u, 1, true);
            // R1 = 0 is the value the next loop stores. If the word at SP+124 turns out to be -2,
            // it is also left as the source base for the copies that follow.
            ctx.R1 = 0U;
            L_02087994:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109824u, 6, true) + CPUTiming.FetchCycles(34109856u, 3, true);
            Recomp.NoteBlock(ctx, 34109844u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34109844u);
            // R0 counts 0, 1, 2. Each pass clears the halfword at record +34 + 2*R0 and the byte
            // at +40 + R0, so halfwords +34, +36 and +38 and bytes +40 to +42 end up zero.
            ctx.R2 = ctx.R0 << 1;
            ctx.R2 = ctx.R4 + ctx.R2;
            Memory.Write16(ctx.R2 + 34u, (ushort)ctx.R1);
            ctx.R2 = ctx.R4 + ctx.R0;
            ctx.R2 = ctx.R2 + 40u;
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write8(ctx.R2, (byte)ctx.R1);
            uint _cmp_lhs2 = ctx.R0; uint _cmp_rhs2 = 3U; uint _cmp_res2 = _cmp_lhs2 - _cmp_rhs2; ctx.N = (int)_cmp_res2 < 0; ctx.V = (int)((_cmp_lhs2 ^ _cmp_rhs2) & (_cmp_lhs2 ^ _cmp_res2)) < 0;
            if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34109844u, true);
            goto L_02087994;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34109856u, 5, true);
            ctx.R2 = 1U;
            // Compares the word at SP+124 with ~1, which is 0xFFFFFFFE or -2. If they are equal,
            // R1 keeps its 0 and the reads below use plain small offsets from 0; otherwise R1
            // points at the SP+16 buffer.
            ctx.R0 = Loads.Word(ctx.R13 + 124u);
            ctx.R2 = ~ctx.R2;
            uint _zcmp1 = ctx.R0 - ctx.R2; ctx.Z = _zcmp1 == 0u;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34109874u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34109856u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            }
            L_020879B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109856u, 7, true);
            // Copies the halfword at source +2 into record +64.
            ctx.R2 = Loads.Halfword(ctx.R1 + 2u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110556u);
            ctx.R1 = 35282728U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            // R0 still holds the SP+124 word. R1 was just overwritten by a destination constant,
            // so the source base is chosen again: not equal branches to the label that loads
            // SP+16, and equal loads 0 and jumps past that label. Every copy through 637 repeats
            // this pattern.
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp2 = ctx.R0 - ctx.R1; ctx.Z = _zcmp2 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34109892u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34109888u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34109894u, true);
            goto L_020879C6;
            }
            L_020879C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109888u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_020879C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109888u, 7, true);
            // Copies the byte at source +18 into record +66.
            ctx.R2 = Memory.Read8(ctx.R1 + 18u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110560u);
            ctx.R1 = 35282730U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp3 = ctx.R0 - ctx.R1; ctx.Z = _zcmp3 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34109912u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34109888u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34109914u, true);
            goto L_020879DA;
            }
            L_020879D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109888u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_020879DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109888u, 3, true) + CPUTiming.FetchCycles(34109920u, 4, true);
            // Copies the byte at source +20 into record +67.
            ctx.R2 = Memory.Read8(ctx.R1 + 20u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110564u);
            ctx.R1 = 35282731U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp4 = ctx.R0 - ctx.R1; ctx.Z = _zcmp4 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34109932u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34109920u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34109934u, true);
            goto L_020879EE;
            }
            L_020879EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109920u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_020879EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109920u, 7, true);
            // Reads the byte at source +21 zero-extended and stores it as a halfword at record
            // +70, so the upper byte of that field becomes 0.
            ctx.R2 = Memory.Read8(ctx.R1 + 21u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110568u);
            ctx.R1 = 35282734U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp5 = ctx.R0 - ctx.R1; ctx.Z = _zcmp5 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34109952u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34109920u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34109954u, true);
            goto L_02087A02;
            }
            L_02087A00:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109952u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087A02:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109952u, 7, true);
            // Copies the byte at source +22 into record +68. R7 keeps that field's address,
            // 35282732, so the table lookup at 720 can read the byte back.
            ctx.R1 = Memory.Read8(ctx.R1 + 22u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110572u);
            ctx.R7 = 35282732U;
            Memory.Write8(ctx.R7 + ctx.R5, (byte)ctx.R1);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp6 = ctx.R0 - ctx.R1; ctx.Z = _zcmp6 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34109972u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34109952u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34109974u, true);
            goto L_02087A16;
            }
            L_02087A14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109952u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087A16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109952u, 5, true) + CPUTiming.FetchCycles(34109984u, 2, true);
            // Copies the halfword at source +4 into record +72.
            ctx.R2 = Loads.Halfword(ctx.R1 + 4u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110576u);
            ctx.R1 = 35282736U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp7 = ctx.R0 - ctx.R1; ctx.Z = _zcmp7 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34109992u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34109984u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34109994u, true);
            goto L_02087A2A;
            }
            L_02087A28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109984u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087A2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109984u, 7, true);
            // Reads source +4 again, this time for record +74. Both fields hold the same value
            // until the scaling or special cases below overwrite +72.
            ctx.R2 = Loads.Halfword(ctx.R1 + 4u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110580u);
            ctx.R1 = 35282738U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp8 = ctx.R0 - ctx.R1; ctx.Z = _zcmp8 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110012u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34109984u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110014u, true);
            goto L_02087A3E;
            }
            L_02087A3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109984u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087A3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34109984u, 1, true) + CPUTiming.FetchCycles(34110016u, 6, true);
            // Copies the halfword at source +6 into record +76.
            ctx.R2 = Loads.Halfword(ctx.R1 + 6u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110584u);
            ctx.R1 = 35282740U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp9 = ctx.R0 - ctx.R1; ctx.Z = _zcmp9 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110032u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110016u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110034u, true);
            goto L_02087A52;
            }
            L_02087A50:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110016u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087A52:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110016u, 7, true);
            // Copies the halfword at source +8 into record +78.
            ctx.R2 = Loads.Halfword(ctx.R1 + 8u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110588u);
            ctx.R1 = 35282742U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp10 = ctx.R0 - ctx.R1; ctx.Z = _zcmp10 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110052u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110048u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110054u, true);
            goto L_02087A66;
            }
            L_02087A64:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110048u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087A66:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110048u, 7, true);
            // Reads the byte at source +23 and stores it zero-extended as the halfword at record
            // +80.
            ctx.R2 = Memory.Read8(ctx.R1 + 23u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110592u);
            ctx.R1 = 35282744U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp11 = ctx.R0 - ctx.R1; ctx.Z = _zcmp11 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110072u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110048u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110074u, true);
            goto L_02087A7A;
            }
            L_02087A78:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110048u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087A7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110048u, 3, true) + CPUTiming.FetchCycles(34110080u, 4, true);
            // Reads the byte at source +24 and stores it zero-extended as the halfword at record
            // +82.
            ctx.R2 = Memory.Read8(ctx.R1 + 24u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110596u);
            ctx.R1 = 35282746U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp12 = ctx.R0 - ctx.R1; ctx.Z = _zcmp12 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110092u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110080u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110094u, true);
            goto L_02087A8E;
            }
            L_02087A8C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110080u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087A8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110080u, 7, true);
            // Copies the halfword at source +10 into record +84.
            ctx.R2 = Loads.Halfword(ctx.R1 + 10u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110600u);
            ctx.R1 = 35282748U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp13 = ctx.R0 - ctx.R1; ctx.Z = _zcmp13 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110112u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110080u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110114u, true);
            goto L_02087AA2;
            }
            L_02087AA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110112u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087AA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110112u, 7, true);
            // Copies the byte at source +25 into record +86.
            ctx.R2 = Memory.Read8(ctx.R1 + 25u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110604u);
            ctx.R1 = 35282750U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp14 = ctx.R0 - ctx.R1; ctx.Z = _zcmp14 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110132u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110112u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110134u, true);
            goto L_02087AB6;
            }
            L_02087AB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110112u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087AB6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110112u, 5, true) + CPUTiming.FetchCycles(34110144u, 2, true);
            // Copies the halfword at source +12 into record +88.
            ctx.R2 = Loads.Halfword(ctx.R1 + 12u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110608u);
            ctx.R1 = 35282752U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp15 = ctx.R0 - ctx.R1; ctx.Z = _zcmp15 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110152u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110144u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110154u, true);
            goto L_02087ACA;
            }
            L_02087AC8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110144u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087ACA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110144u, 7, true);
            // Copies the halfword at source +14 into record +90.
            ctx.R2 = Loads.Halfword(ctx.R1 + 14u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110612u);
            ctx.R1 = 35282754U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp16 = ctx.R0 - ctx.R1; ctx.Z = _zcmp16 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110172u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110144u, 2, true);
            // This select loads the source base into R0 instead of R1, which overwrites the SP+124
            // word. That is why 644 reads the word again from the stack into R3.
            ctx.R0 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110174u, true);
            goto L_02087ADE;
            }
            L_02087ADC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110144u, 1, true);
            ctx.R0 = ctx.R13 + 16u;
            L_02087ADE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110144u, 1, true) + CPUTiming.FetchCycles(34110176u, 6, true);
            // Copies the byte at source +26 into record +92; 1137 later uses it as a table row
            // index. R6 starts at 0 as the next loop's counter, and halfword +172 is cleared.
            ctx.R1 = Memory.Read8(ctx.R0 + 26u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110616u);
            ctx.R0 = 35282756U;
            ctx.R6 = 0U;
            Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110620u);
            ctx.R0 = 35282836U;
            ctx.R3 = Loads.Word(ctx.R13 + 124u);
            Memory.Write16(ctx.R0 + ctx.R5, (ushort)ctx.R6);
            L_02087AEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110176u, 4, true);
            // The loop runs with R6 from 0 to 6, and R3 holds the SP+124 word. Each pass copies
            // the signed halfword at source +40 + 2*R6 into record +94 + 2*R6. For example, R6 = 3
            // moves source +46 to record +100.
            Recomp.NoteBlock(ctx, 34110188u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34110188u);
            ctx.R0 = 1U;
            ctx.R0 = ~ctx.R0;
            // The source base is chosen again on every pass, because the previous pass left a
            // loaded value in R0.
            uint _zcmp17 = ctx.R3 - ctx.R0; ctx.Z = _zcmp17 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110200u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110176u, 2, true);
            ctx.R0 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110202u, true);
            goto L_02087AFA;
            }
            L_02087AF8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110176u, 1, true);
            ctx.R0 = ctx.R13 + 16u;
            L_02087AFA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110176u, 3, true) + CPUTiming.FetchCycles(34110208u, 7, true);
            ctx.R2 = ctx.R6 << 1;
            ctx.R1 = ctx.R0 + ctx.R2;
            ctx.R0 = 40U;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R4 + ctx.R2;
            ctx.R1 = ctx.R1 + 94u;
            ctx.R6 = ctx.R6 + 1u;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            uint _cmp_lhs3 = ctx.R6; uint _cmp_rhs3 = 7U; uint _cmp_res3 = _cmp_lhs3 - _cmp_rhs3; ctx.N = (int)_cmp_res3 < 0; ctx.V = (int)((_cmp_lhs3 ^ _cmp_rhs3) & (_cmp_lhs3 ^ _cmp_res3)) < 0;
            if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110188u, true);
            goto L_02087AEC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34110208u, 8, true);
            // Sets record +108 to 100. It is cleared again at 1286 when the record's halfword at
            // offset 2 equals 497.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110624u);
            ctx.R0 = 35282772U;
            ctx.R1 = 100U;
            Memory.Write16(ctx.R0 + ctx.R5, (ushort)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 124u);
            // Builds -2 as 100 - 102 by reusing the value just stored. R2 defaults to 0 as the
            // source base.
            ctx.R1 = ctx.R1 - 102U;
            ctx.R2 = 0U;
            uint _zcmp18 = ctx.R0 - ctx.R1; ctx.Z = _zcmp18 == 0u;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110240u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110208u, 1, true);
            ctx.R2 = ctx.R13 + 16u;
            }
            L_02087B20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110240u, 7, true);
            // R1 = 27 is the source offset. The byte is sign-extended in the register, but only
            // its low byte is stored at record +110, so the stored bits match the source. R1 then
            // becomes 27 - 29 = -2 for the next compare.
            ctx.R1 = 27u;
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110628u);
            ctx.R2 = 35282774U;
            ctx.R1 = ctx.R1 - 29U;
            Memory.Write8(ctx.R2 + ctx.R5, (byte)ctx.R3);
            uint _zcmp19 = ctx.R0 - ctx.R1; ctx.Z = _zcmp19 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110258u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110240u, 2, true);
            ctx.R0 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110260u, true);
            goto L_02087B34;
            }
            L_02087B32:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110240u, 1, true);
            ctx.R0 = ctx.R13 + 16u;
            L_02087B34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110240u, 6, true) + CPUTiming.FetchCycles(34110272u, 4, true);
            // Copies the byte at source +28 into record +111.
            ctx.R1 = Memory.Read8(ctx.R0 + 28u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110632u);
            ctx.R0 = 35282775U;
            Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R1);
            // Uses the byte at record +68 as an index into a table of halfwords at 34633088. If
            // bit 1 (value 2) of the entry is set, 20 is chosen; otherwise 100. For example, index
            // 5 reads the halfword at 34633098; if it is 0x0002, record +60 gets 20.
            ctx.R0 = Memory.Read8(ctx.R7 + ctx.R5);
            ctx.R1 = ctx.R0 << 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110636u);
            ctx.R0 = 34633088U;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R0 = 2U;
            uint _tstv2 = ctx.R0 & ctx.R1; ctx.Z = _tstv2 == 0;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110284u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110272u, 2, true);
            ctx.R1 = 20U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110286u, true);
            goto L_02087B4E;
            }
            L_02087B4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110272u, 1, true);
            ctx.R1 = 100U;
            L_02087B4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110272u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110640u);
            ctx.R0 = 35282724U;
            Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R1);
            // R2 is the loop counter, R7 = 0 is the fill byte the loop stores, and R0 is the
            // reloaded SP+124 word.
            ctx.R2 = 0U;
            ctx.R0 = Loads.Word(ctx.R13 + 124u);
            ctx.R7 = ctx.R2;
            L_02087B58:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110272u, 4, true) + CPUTiming.FetchCycles(34110304u, 1, true);
            // Six passes, R2 from 0 to 5, each copying one 6-byte group: halfword source +54 + 6i
            // to record +112 + 6i, bytes +56 and +57 to +114 and +115, and halfword +58 to +116.
            // Record byte +148 + i is also cleared. For example, i = 2 moves source +66 to +71
            // into record +124 to +129 and clears +150.
            Recomp.NoteBlock(ctx, 34110296u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34110296u);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            // R3 is set to 0 before the compare, so the equal case needs no extra step; the
            // not-equal case replaces it with SP+16.
            ctx.R3 = 0U;
            uint _zcmp20 = ctx.R0 - ctx.R1; ctx.Z = _zcmp20 == 0u;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110308u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110304u, 1, true);
            ctx.R3 = ctx.R13 + 16u;
            }
            L_02087B64:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110304u, 11, true);
            ctx.R1 = 6U;
            // R1 = 6 * R2 is the group offset, kept across the three selects. R6 is loaded with
            // field values in between, so 830 computes 6 * R2 again.
            ctx.R1 = ctx.R2 * ctx.R1;
            ctx.R3 = ctx.R3 + ctx.R1;
            ctx.R6 = Loads.Halfword(ctx.R3 + 54u);
            ctx.R3 = ctx.R4 + ctx.R1;
            ctx.R3 = ctx.R3 + 112u;
            Memory.Write16(ctx.R3, (ushort)ctx.R6);
            ctx.R3 = 1U;
            ctx.R3 = ~ctx.R3;
            uint _zcmp21 = ctx.R0 - ctx.R3; ctx.Z = _zcmp21 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110334u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110304u, 2, true);
            ctx.R3 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110336u, true);
            goto L_02087B80;
            }
            L_02087B7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110304u, 1, true);
            ctx.R3 = ctx.R13 + 16u;
            L_02087B80:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110336u, 10, true);
            ctx.R3 = ctx.R3 + ctx.R1;
            ctx.R3 = ctx.R3 + 56u;
            ctx.R6 = Memory.Read8(ctx.R3);
            ctx.R3 = ctx.R4 + ctx.R1;
            ctx.R3 = ctx.R3 + 114u;
            Memory.Write8(ctx.R3, (byte)ctx.R6);
            ctx.R3 = 1U;
            ctx.R3 = ~ctx.R3;
            uint _zcmp22 = ctx.R0 - ctx.R3; ctx.Z = _zcmp22 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110360u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110336u, 2, true);
            ctx.R3 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110362u, true);
            goto L_02087B9A;
            }
            L_02087B98:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110336u, 1, true);
            ctx.R3 = ctx.R13 + 16u;
            L_02087B9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110336u, 3, true) + CPUTiming.FetchCycles(34110368u, 7, true);
            ctx.R3 = ctx.R3 + ctx.R1;
            ctx.R3 = ctx.R3 + 57u;
            ctx.R6 = Memory.Read8(ctx.R3);
            ctx.R3 = ctx.R4 + ctx.R1;
            ctx.R3 = ctx.R3 + 115u;
            Memory.Write8(ctx.R3, (byte)ctx.R6);
            ctx.R3 = 1U;
            ctx.R3 = ~ctx.R3;
            uint _zcmp23 = ctx.R0 - ctx.R3; ctx.Z = _zcmp23 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110386u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110368u, 2, true);
            ctx.R3 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110388u, true);
            goto L_02087BB4;
            }
            L_02087BB2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110368u, 1, true);
            ctx.R3 = ctx.R13 + 16u;
            L_02087BB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110368u, 6, true) + CPUTiming.FetchCycles(34110400u, 7, true);
            ctx.R6 = 6U;
            var _smul_lhs2 = ctx.R2; var _smul_rhs2 = ctx.R6;
            unchecked { ctx.R6 = _smul_lhs2 * _smul_rhs2; }
            ctx.R3 = ctx.R3 + ctx.R6;
            ctx.R3 = Loads.Halfword(ctx.R3 + 58u);
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R1 = ctx.R1 + 116u;
            Memory.Write16(ctx.R1, (ushort)ctx.R3);
            ctx.R1 = ctx.R4 + ctx.R2;
            ctx.R1 = ctx.R1 + 148u;
            ctx.R2 = ctx.R2 + 1u;
            Memory.Write8(ctx.R1, (byte)ctx.R7);
            uint _cmp_lhs4 = ctx.R2; uint _cmp_rhs4 = 6U; uint _cmp_res4 = _cmp_lhs4 - _cmp_rhs4; ctx.N = (int)_cmp_res4 < 0; ctx.V = (int)((_cmp_lhs4 ^ _cmp_rhs4) & (_cmp_lhs4 ^ _cmp_res4)) < 0;
            if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110296u, true);
            goto L_02087B58;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34110400u, 5, true);
            ctx.R1 = 1U;
            // R7 is still 0 from 745, so the select below leaves R7 as base 0 when the SP+124 word
            // is -2, and otherwise points it at SP+16. R0 keeps that word until 1093.
            ctx.R0 = Loads.Word(ctx.R13 + 124u);
            ctx.R1 = ~ctx.R1;
            uint _zcmp24 = ctx.R0 - ctx.R1; ctx.Z = _zcmp24 == 0u;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110426u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110400u, 1, true);
            ctx.R7 = ctx.R13 + 16u;
            }
            L_02087BDA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110400u, 3, true) + CPUTiming.FetchCycles(34110432u, 4, true);
            // Begins a run of byte copies: source +29 to +35 go to record +154 to +160, one byte
            // each, with the base chosen again before every read.
            ctx.R2 = Memory.Read8(ctx.R7 + 29u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110644u);
            ctx.R1 = 35282818U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp25 = ctx.R0 - ctx.R1; ctx.Z = _zcmp25 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110444u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110432u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110446u, true);
            goto L_02087BEE;
            }
            L_02087BEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110432u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087BEE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110432u, 7, true);
            ctx.R2 = Memory.Read8(ctx.R1 + 30u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110648u);
            ctx.R1 = 35282819U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp26 = ctx.R0 - ctx.R1; ctx.Z = _zcmp26 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110464u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110432u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110466u, true);
            goto L_02087C02;
            }
            L_02087C00:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110464u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087C02:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110464u, 7, true);
            ctx.R2 = Memory.Read8(ctx.R1 + 31u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34110652u);
            ctx.R1 = 35282820U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp27 = ctx.R0 - ctx.R1; ctx.Z = _zcmp27 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110656u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110464u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110658u, true);
            goto L_02087CC2;
            }
            L_02087CC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110656u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087CC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110656u, 8, true);
            ctx.R1 = ctx.R1 + 32u;
            ctx.R2 = Memory.Read8(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111144u);
            ctx.R1 = 35282821U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp28 = ctx.R0 - ctx.R1; ctx.Z = _zcmp28 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110678u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110656u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110680u, true);
            goto L_02087CD8;
            }
            L_02087CD6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110656u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087CD8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110656u, 4, true) + CPUTiming.FetchCycles(34110688u, 4, true);
            ctx.R1 = ctx.R1 + 33u;
            ctx.R2 = Memory.Read8(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111148u);
            ctx.R1 = 35282822U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp29 = ctx.R0 - ctx.R1; ctx.Z = _zcmp29 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110700u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110688u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110702u, true);
            goto L_02087CEE;
            }
            L_02087CEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110688u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087CEE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110688u, 8, true);
            ctx.R1 = ctx.R1 + 34u;
            ctx.R2 = Memory.Read8(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111152u);
            ctx.R1 = 35282823U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp30 = ctx.R0 - ctx.R1; ctx.Z = _zcmp30 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110722u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110688u, 1, true) + CPUTiming.FetchCycles(34110720u, 1, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110724u, true);
            goto L_02087D04;
            }
            L_02087D02:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110720u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087D04:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110720u, 8, true);
            ctx.R1 = ctx.R1 + 35u;
            ctx.R2 = Memory.Read8(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111156u);
            ctx.R1 = 35282824U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp31 = ctx.R0 - ctx.R1; ctx.Z = _zcmp31 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110744u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110720u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110746u, true);
            goto L_02087D1A;
            }
            L_02087D18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110720u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087D1A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110720u, 3, true) + CPUTiming.FetchCycles(34110752u, 5, true);
            // Begins three halfword copies: source +90, +92 and +94 go to record +162, +164 and
            // +166.
            ctx.R1 = ctx.R1 + 90u;
            ctx.R2 = Loads.Halfword(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111160u);
            ctx.R1 = 35282826U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp32 = ctx.R0 - ctx.R1; ctx.Z = _zcmp32 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110766u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110752u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110768u, true);
            goto L_02087D30;
            }
            L_02087D2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110752u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087D30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110752u, 8, true);
            ctx.R1 = ctx.R1 + 92u;
            ctx.R2 = Loads.Halfword(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111164u);
            ctx.R1 = 35282828U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp33 = ctx.R0 - ctx.R1; ctx.Z = _zcmp33 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110788u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110784u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110790u, true);
            goto L_02087D46;
            }
            L_02087D44:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110784u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087D46:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110784u, 8, true);
            ctx.R1 = ctx.R1 + 94u;
            ctx.R2 = Loads.Halfword(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111168u);
            ctx.R1 = 35282830U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R2);
            ctx.R1 = 1U;
            ctx.R1 = ~ctx.R1;
            uint _zcmp34 = ctx.R0 - ctx.R1; ctx.Z = _zcmp34 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110810u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110784u, 2, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34110812u, true);
            goto L_02087D5C;
            }
            L_02087D5A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110784u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            L_02087D5C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110784u, 2, true) + CPUTiming.FetchCycles(34110816u, 16, true) + CPUTiming.FetchCycles(34110848u, 5, true);
            // Copies the byte at source +36 into record +168 and keeps it in R1 as an index. The
            // index is multiplied by 30 and used to read a byte table at 34634306; for example,
            // index 2 reads the byte at 34634366. That byte is stored at record +174.
            ctx.R1 = ctx.R1 + 36u;
            ctx.R1 = Memory.Read8(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111172u);
            ctx.R2 = 35282832U;
            Memory.Write8(ctx.R2 + ctx.R5, (byte)ctx.R1);
            ctx.R3 = ctx.R1;
            ctx.R2 = 30U;
            uint _mul_lhs1 = ctx.R2; uint _mul_rhs1 = ctx.R3; uint _mul_res1 = _mul_lhs1 * _mul_rhs1; ctx.R3 = _mul_res1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111176u);
            ctx.R1 = 34634306U;
            // R2 = 30 - 31 wraps to 0xFFFFFFFF, so record +63 gets 0xFF. Record +45 gets 3 and +69
            // is cleared. R2 then becomes 3 - 5 = -2 for one more select on the SP+124 word.
            ctx.R2 = ctx.R2 - 31u;
            ctx.R3 = Memory.Read8(ctx.R1 + ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111180u);
            ctx.R1 = 35282838U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111184u);
            ctx.R1 = 35282727U;
            ctx.R3 = 3U;
            Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111188u);
            ctx.R2 = 35282733U;
            ctx.R1 = 0U;
            Memory.Write8(ctx.R2 + ctx.R5, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111192u);
            ctx.R2 = 35282709U;
            Memory.Write8(ctx.R2 + ctx.R5, (byte)ctx.R3);
            ctx.R2 = ctx.R3 - 5u;
            uint _zcmp35 = ctx.R0 - ctx.R2; ctx.Z = _zcmp35 == 0u;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110860u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110848u, 1, true);
            ctx.R1 = ctx.R13 + 16u;
            }
            L_02087D8C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110848u, 3, true);
            // Reads the byte at source +19. Only the value 7 enters the block that follows; any
            // other value goes straight to 1123.
            ctx.R0 = Memory.Read8(ctx.R1 + 19u);
            uint _cmp_lhs5 = ctx.R0; uint _cmp_rhs5 = 7U; uint _cmp_res5 = _cmp_lhs5 - _cmp_rhs5; ctx.Z = _cmp_res5 == 0; ctx.C = _cmp_lhs5 >= _cmp_rhs5; ctx.V = (int)((_cmp_lhs5 ^ _cmp_rhs5) & (_cmp_lhs5 ^ _cmp_res5)) < 0;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110882u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34110848u, 7, true) + CPUTiming.FetchCycles(34110880u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111196u);
            // For the value 7, record +24 (cleared at 276) is set to 1. The incoming index from
            // [SP] is written to the word at 35282176 (35282072 + 104) before FUN_0208B640 is
            // called.
            ctx.R0 = 35282688U;
            uint _movs_val1 = 1U; ctx.N = (int)_movs_val1 < 0; ctx.Z = _movs_val1 == 0u; ctx.R1 = _movs_val1;
            Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111200u);
            ctx.R1 = 35282072U;
            ctx.R0 = Loads.Word(ctx.R13);
            Memory.Write32(ctx.R1 + 104u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34125376u, true);
            ctx.R14 = 34110883u;
            Recomp.PushActiveCall(34110882u);
            Funcs.FUN_0208B640(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34110882U)) return;
            }
            L_02087DA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110880u, 4, true);
            // R0 = 250 << 2 = 1000. The shift's flags take C from bit 30, which is 0 for 250, and
            // N and Z are also clear. The R0 that FUN_02087174 returns is the value compared at
            // 1144.
            ctx.R0 = 250U;
            ctx.N = ((ctx.R0 << 2) & 0x80000000) != 0; ctx.Z = (ctx.R0 << 2) == 0; ctx.C = (ctx.R0 & 0x40000000) != 0; ctx.R0 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34107764u, true);
            ctx.R14 = 34110891u;
            Recomp.PushActiveCall(34110890u);
            Funcs.FUN_02087174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34110890U)) return;
            L_02087DAA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110880u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111204u);
            ctx.R1 = 35282756U;
            // R6 = 14 * (byte at record +92) selects a 14-byte row in a halfword table at
            // 34633348; for example, +92 = 2 gives R6 = 28 and the threshold at 34633376. The
            // compare is signed: a result at or above the threshold clears +92 at 1266, and a
            // smaller one runs the scaling below.
            ctx.R2 = Memory.Read8(ctx.R1 + ctx.R5);
            ctx.R1 = 14U;
            ctx.R6 = ctx.R2;
            unchecked { ctx.R6 = ctx.R1 * ctx.R6; }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111208u);
            ctx.R1 = 34633348U;
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R6);
            uint _cmp_lhs6 = ctx.R0; uint _cmp_rhs6 = ctx.R1; uint _cmp_res6 = _cmp_lhs6 - _cmp_rhs6; ctx.N = (int)_cmp_res6 < 0; ctx.C = _cmp_lhs6 >= _cmp_rhs6; ctx.V = (int)((_cmp_lhs6 ^ _cmp_rhs6) & (_cmp_lhs6 ^ _cmp_res6)) < 0;
            if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34111038u, true);
            goto L_02087E3E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34110880u, 2, true) + CPUTiming.FetchCycles(34110912u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111212u);
            // Row +2 is the factor for record +74. The product, computed as a wrapping 32-bit
            // unsigned multiply, goes in R0 and 100 in R1 to FUN_020185E8, whose R0 result is
            // stored back.
            ctx.R7 = 35282738U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111216u);
            ctx.R0 = 34633350U;
            ctx.R1 = Loads.Halfword(ctx.R7 + ctx.R5);
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R6);
            uint _mul_lhs2 = ctx.R1; uint _mul_rhs2 = ctx.R0; uint _mul_res2 = _mul_lhs2 * _mul_rhs2; ctx.R0 = _mul_res2;
            uint _movs_val2 = 100U; ctx.N = (int)_movs_val2 < 0; ctx.Z = _movs_val2 == 0; ctx.R1 = _movs_val2;
            // Unlike most jumps here, this one passes false as the second JumpCycles argument, the
            // same argument the return path derives from bit 0 of the target.
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34110925u;
            Recomp.PushActiveCall(34110924u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34110924U)) return;
            L_02087DCC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110912u, 10, true) + CPUTiming.FetchCycles(34110944u, 2, true);
            // Stores the new +74 value, reads it back as 16 bits and copies it into +72, so both
            // fields match after truncation.
            Memory.Write16(ctx.R7 + ctx.R5, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R7 + ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111220u);
            ctx.R0 = 35282736U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111224u);
            // R7 now points at record +76, and row +4 is its factor. The same product-and-100 call
            // follows.
            ctx.R7 = 35282740U;
            Memory.Write16(ctx.R0 + ctx.R5, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111228u);
            ctx.R0 = 34633352U;
            ctx.R1 = Loads.Halfword(ctx.R7 + ctx.R5);
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R6);
            uint _mul_lhs3 = ctx.R1; uint _mul_rhs3 = ctx.R0; uint _mul_res3 = _mul_lhs3 * _mul_rhs3; ctx.R0 = _mul_res3;
            uint _movs_val3 = 100U; ctx.N = (int)_movs_val3 < 0; ctx.Z = _movs_val3 == 0; ctx.R1 = _movs_val3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34110949u;
            Recomp.PushActiveCall(34110948u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34110948U)) return;
            L_02087DE4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110944u, 5, true);
            Memory.Write16(ctx.R7 + ctx.R5, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111232u);
            // Row +8 is the one factor for all seven halfwords at +94 to +106. It is kept at
            // [SP+12] because R0 and R1 carry the call arguments on each pass.
            ctx.R0 = 34633356U;
            ctx.R7 = 0U;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R6);
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            L_02087DEE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110944u, 9, true) + CPUTiming.FetchCycles(34110976u, 1, true);
            Recomp.NoteBlock(ctx, 34110958u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34110958u);
            // R7 counts 0 to 6. R1 = record base + 2i is stashed at [SP+8], since R1 must carry
            // 100 into the call. That addition updates only C and V. A negative halfword still
            // multiplies as unsigned: -10 times 50 gives 0xFFFFFE0C, the two's-complement form of
            // -500.
            ctx.R0 = ctx.R7 << 1;
            uint _cadd_lhs = ctx.R4; uint _cadd_rhs = ctx.R0; uint _cadd_res = _cadd_lhs + _cadd_rhs; ctx.C = _cadd_res < _cadd_lhs; ctx.V = (int)((_cadd_lhs ^ _cadd_res) & (_cadd_rhs ^ _cadd_res)) < 0; ctx.R1 = _cadd_res;
            ctx.R0 = 94U;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            Memory.Write32(ctx.R13 + 8u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            uint _mul_lhs4 = ctx.R1; uint _mul_rhs4 = ctx.R0; uint _mul_res4 = _mul_lhs4 * _mul_rhs4; ctx.R0 = _mul_res4;
            uint _movs_val4 = 100U; ctx.N = (int)_movs_val4 < 0; ctx.Z = _movs_val4 == 0; ctx.R1 = _movs_val4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34110979u;
            Recomp.PushActiveCall(34110978u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34110978U)) return;
            L_02087E02:
            Scheduler.Cycles += CPUTiming.FetchCycles(34110976u, 7, true);
            // Reloads the saved pointer, adds 94 to reach the element and stores the call's result
            // there. The adjusted pointer written back to [SP+8] is replaced at 1201 on the next
            // pass.
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            ctx.R7 = ctx.R7 + 1u;
            ctx.R1 = ctx.R1 + 94u;
            Memory.Write32(ctx.R13 + 8u, ctx.R1);
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            uint _cmp_lhs7 = ctx.R7; uint _cmp_rhs7 = 7U; uint _cmp_res7 = _cmp_lhs7 - _cmp_rhs7; ctx.N = (int)_cmp_res7 < 0; ctx.C = _cmp_lhs7 >= _cmp_rhs7; ctx.V = (int)((_cmp_lhs7 ^ _cmp_rhs7) & (_cmp_lhs7 ^ _cmp_res7)) < 0;
            if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34110958u, true);
            goto L_02087DEE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34110976u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111236u);
            // R4 gets a field address here, so it no longer holds the record base. Row +12 scales
            // record +88, row +10 then scales +90, and row +6 is copied unscaled into +172.
            ctx.R4 = 35282752U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111240u);
            ctx.R0 = 34633360U;
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R5);
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R6);
            uint _mul_lhs5 = ctx.R1; uint _mul_rhs5 = ctx.R0; uint _mul_res5 = _mul_lhs5 * _mul_rhs5; ctx.R0 = _mul_res5;
            uint _movs_val5 = 100U; ctx.N = (int)_movs_val5 < 0; ctx.Z = _movs_val5 == 0; ctx.R1 = _movs_val5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34111009u;
            Recomp.PushActiveCall(34111008u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34111008U)) return;
            L_02087E20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111008u, 9, true);
            Memory.Write16(ctx.R4 + ctx.R5, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111244u);
            ctx.R4 = 35282754U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111248u);
            ctx.R0 = 34633358U;
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R5);
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R6);
            uint _mul_lhs6 = ctx.R1; uint _mul_rhs6 = ctx.R0; uint _mul_res6 = _mul_lhs6 * _mul_rhs6; ctx.R0 = _mul_res6;
            uint _movs_val6 = 100U; ctx.N = (int)_movs_val6 < 0; ctx.Z = _movs_val6 == 0; ctx.R1 = _movs_val6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34111027u;
            Recomp.PushActiveCall(34111026u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34111026U)) return;
            L_02087E32:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111008u, 6, true);
            Memory.Write16(ctx.R4 + ctx.R5, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111252u);
            ctx.R0 = 34633354U;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111256u);
            ctx.R0 = 35282836U;
            Memory.Write16(ctx.R0 + ctx.R5, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34111044u, true);
            goto L_02087E44;
            // Reached only when FUN_02087174's result is at or above the row's threshold: record
            // +92 is set to 0, and no table-based scaling runs.
            L_02087E3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111008u, 1, true) + CPUTiming.FetchCycles(34111040u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111204u);
            ctx.R0 = 35282756U;
            ctx.R1 = 0U;
            Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R1);
            L_02087E44:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111040u, 6, true);
            // Reads the record's halfword at offset 2 as signed, through the pointer saved at
            // [SP+4]. If it equals 497, record +108 (set to 100 at 683) is cleared. R1 = 0 serves
            // both as the load offset and as the stored value.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = 0U;
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111260u);
            ctx.R0 = 497U;
            uint _zcmp36 = ctx.R2 - ctx.R0; ctx.Z = _zcmp36 == 0u;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34111060u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34111040u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111264u);
            ctx.R0 = 35282772U;
            Memory.Write16(ctx.R0 + ctx.R5, (ushort)ctx.R1);
            }
            L_02087E54:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111040u, 6, true) + CPUTiming.FetchCycles(34111072u, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = 0U;
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            // 82 << 2 = 328. Only that value calls FUN_02087174 with record +74 and then sets +72
            // to the result plus half of +74. For example, +74 = 200 and a result of 30 give +72 =
            // 130.
            ctx.R0 = 82U;
            ctx.R0 = ctx.R0 << 2;
            uint _cmp_lhs8 = ctx.R1; uint _cmp_rhs8 = ctx.R0; uint _cmp_res8 = _cmp_lhs8 - _cmp_rhs8; ctx.N = (int)_cmp_res8 < 0; ctx.Z = _cmp_res8 == 0; ctx.C = _cmp_lhs8 >= _cmp_rhs8; ctx.V = (int)((_cmp_lhs8 ^ _cmp_rhs8) & (_cmp_lhs8 ^ _cmp_res8)) < 0;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34111092u, true);
            goto L_02087E74;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34111072u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111212u);
            // R4 holds the address of +74 across the call, because the halfword is read again
            // afterwards at 1312.
            ctx.R4 = 35282738U;
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(34107764u, true);
            ctx.R14 = 34111083u;
            Recomp.PushActiveCall(34111082u);
            Funcs.FUN_02087174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34111082U)) return;
            L_02087E6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111072u, 5, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R5);
            ctx.R1 = ctx.R1 >> 1;
            ctx.R1 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111220u);
            ctx.R0 = 35282736U;
            Memory.Write16(ctx.R0 + ctx.R5, (ushort)ctx.R1);
            L_02087E74:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111072u, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = 0U;
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111268u);
            // Values 302 and 302 + 62 = 364 both set +72 to a result derived from +74: the product
            // +74 * 25 goes with 100 to FUN_020185E8, and +156 is then set to 1. For example, +74
            // = 80 passes 2000 and 100. Any other value skips to the final call.
            ctx.R0 = 302U;
            uint _cmp_lhs9 = ctx.R1; uint _cmp_rhs9 = ctx.R0; uint _cmp_res9 = _cmp_lhs9 - _cmp_rhs9; ctx.Z = _cmp_res9 == 0; ctx.C = _cmp_lhs9 >= _cmp_rhs9; ctx.V = (int)((_cmp_lhs9 ^ _cmp_rhs9) & (_cmp_lhs9 ^ _cmp_res9)) < 0;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34111110u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(34111104u, 3, true);
            ctx.R0 = ctx.R0 + 62u;
            uint _cmp_lhs10 = ctx.R1; uint _cmp_rhs10 = ctx.R0; uint _cmp_res10 = _cmp_lhs10 - _cmp_rhs10; ctx.N = (int)_cmp_res10 < 0; ctx.Z = _cmp_res10 == 0; ctx.C = _cmp_lhs10 >= _cmp_rhs10; ctx.V = (int)((_cmp_lhs10 ^ _cmp_rhs10) & (_cmp_lhs10 ^ _cmp_res10)) < 0;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34111134u, true);
            goto L_02087E9E;
            }
            }
            L_02087E86:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111104u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111212u);
            ctx.R0 = 35282738U;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R5);
            ctx.R0 = 25U;
            uint _mul_lhs7 = ctx.R1; uint _mul_rhs7 = ctx.R0; uint _mul_res7 = _mul_lhs7 * _mul_rhs7; ctx.R0 = _mul_res7;
            uint _movs_val7 = 100U; ctx.N = (int)_movs_val7 < 0; ctx.Z = _movs_val7 == 0; ctx.R1 = _movs_val7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 34111125u;
            Recomp.PushActiveCall(34111124u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34111124U)) return;
            L_02087E94:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111104u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111220u);
            ctx.R1 = 35282736U;
            Memory.Write16(ctx.R1 + ctx.R5, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111272u);
            ctx.R0 = 35282820U;
            uint _movs_val8 = 1U; ctx.N = (int)_movs_val8 < 0; ctx.Z = _movs_val8 == 0u; ctx.R1 = _movs_val8;
            Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R1);
            L_02087E9E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111104u, 1, true) + CPUTiming.FetchCycles(34111136u, 2, true);
            // Every path ends here, passing the incoming index from [SP] to FUN_020874EC before
            // the frame is released.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(34108652u, true);
            ctx.R14 = 34111141u;
            Recomp.PushActiveCall(34111140u);
            Funcs.FUN_020874EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34111140U)) return;
            L_02087EA4:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34111136u, 2, true);
            // Drops the 128-byte local frame. The six words pushed at 207 are then read back in
            // push order: R3 to R7 are restored, and the saved R14 becomes the jump target.
            ctx.R13 = ctx.R13 + 128u;
            uint r13_add128 = ctx.R13;
            uint _spAddSrc = r13_add128;
            ctx.R3 = Memory.Read32(_spAddSrc);
            ctx.R4 = Memory.Read32(_spAddSrc + 4u);
            ctx.R5 = Memory.Read32(_spAddSrc + 8u);
            ctx.R6 = Memory.Read32(_spAddSrc + 12u);
            ctx.R7 = Memory.Read32(_spAddSrc + 16u);
            uint _spPopVal20 = Memory.Read32(_spAddSrc + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_spAddSrc, 6, false);
            ctx.R13 = r13_add128 + 24u;
            // The jump cost uses bit 0 of the popped target as its second argument.
            Scheduler.Cycles += CPUTiming.JumpCycles(_spPopVal20, (_spPopVal20 & 1u) != 0u);
            // If the popped target, with bit 0 cleared, equals the return address captured at
            // entry, control simply falls through to the CPSR update and returns. Otherwise the
            // switch jumps to a matching label inside this method.
            if ((_spPopVal20 & ~1u) != r14) {
            switch (_spPopVal20 & ~1u) {
            case 34109832U: goto L_02087988;
            case 34109844U: goto L_02087994;
            case 34109874U: goto L_020879B2;
            case 34109892U: goto L_020879C4;
            case 34109894U: goto L_020879C6;
            case 34109912U: goto L_020879D8;
            case 34109914U: goto L_020879DA;
            case 34109932U: goto L_020879EC;
            case 34109934U: goto L_020879EE;
            case 34109952U: goto L_02087A00;
            case 34109954U: goto L_02087A02;
            case 34109972U: goto L_02087A14;
            case 34109974U: goto L_02087A16;
            case 34109992U: goto L_02087A28;
            case 34109994U: goto L_02087A2A;
            case 34110012U: goto L_02087A3C;
            case 34110014U: goto L_02087A3E;
            case 34110032U: goto L_02087A50;
            case 34110034U: goto L_02087A52;
            case 34110052U: goto L_02087A64;
            case 34110054U: goto L_02087A66;
            case 34110072U: goto L_02087A78;
            case 34110074U: goto L_02087A7A;
            case 34110092U: goto L_02087A8C;
            case 34110094U: goto L_02087A8E;
            case 34110112U: goto L_02087AA0;
            case 34110114U: goto L_02087AA2;
            case 34110132U: goto L_02087AB4;
            case 34110134U: goto L_02087AB6;
            case 34110152U: goto L_02087AC8;
            case 34110154U: goto L_02087ACA;
            case 34110172U: goto L_02087ADC;
            case 34110174U: goto L_02087ADE;
            case 34110188U: goto L_02087AEC;
            case 34110200U: goto L_02087AF8;
            case 34110202U: goto L_02087AFA;
            case 34110240U: goto L_02087B20;
            case 34110258U: goto L_02087B32;
            case 34110260U: goto L_02087B34;
            case 34110284U: goto L_02087B4C;
            case 34110286U: goto L_02087B4E;
            case 34110296U: goto L_02087B58;
            case 34110308U: goto L_02087B64;
            case 34110334U: goto L_02087B7E;
            case 34110336U: goto L_02087B80;
            case 34110360U: goto L_02087B98;
            case 34110362U: goto L_02087B9A;
            case 34110386U: goto L_02087BB2;
            case 34110388U: goto L_02087BB4;
            case 34110426U: goto L_02087BDA;
            case 34110444U: goto L_02087BEC;
            case 34110446U: goto L_02087BEE;
            case 34110464U: goto L_02087C00;
            case 34110466U: goto L_02087C02;
            case 34110656U: goto L_02087CC0;
            case 34110658U: goto L_02087CC2;
            case 34110678U: goto L_02087CD6;
            case 34110680U: goto L_02087CD8;
            case 34110700U: goto L_02087CEC;
            case 34110702U: goto L_02087CEE;
            case 34110722U: goto L_02087D02;
            case 34110724U: goto L_02087D04;
            case 34110744U: goto L_02087D18;
            case 34110746U: goto L_02087D1A;
            case 34110766U: goto L_02087D2E;
            case 34110768U: goto L_02087D30;
            case 34110788U: goto L_02087D44;
            case 34110790U: goto L_02087D46;
            case 34110810U: goto L_02087D5A;
            case 34110812U: goto L_02087D5C;
            case 34110860U: goto L_02087D8C;
            case 34110882U: goto L_02087DA2;
            case 34110958U: goto L_02087DEE;
            case 34111038U: goto L_02087E3E;
            case 34111044U: goto L_02087E44;
            case 34111060U: goto L_02087E54;
            case 34111092U: goto L_02087E74;
            case 34111110U: goto L_02087E86;
            case 34111134U: goto L_02087E9E;
            }
            // A single unsigned compare checks both range bounds, because targets below 34109730
            // wrap to huge values. For example, the entry address 34109728 gives 0xFFFFFFFE and
            // does not throw. Targets from 34109730 to 34111275 that match no case throw
            // JumpError.
            if (((_spPopVal20 & ~1u) - 34109730U) < 1546U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02087920", 34111142U, _spPopVal20);
            // Any target outside that range is handed to IndirectJump. TailJump then receives the
            // R14 captured just before that call together with the entry return address.
            uint _retAddr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _spPopVal20);
            LibRecomp.ARM9.Recomp.TailJump(ctx, _retAddr, r14);
            }
            // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address, and
            // the other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_spPopVal20 & 1u) << 5), 255);
        }
    }
}

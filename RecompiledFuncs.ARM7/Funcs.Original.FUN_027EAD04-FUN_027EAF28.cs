using System;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Saves r3 and lr, calls FUN_027EAD30, then calls FUN_037FE800 with r0 = 0, r1 = (word
            /// at the address held at 0x027EAD2C) + 1344 and r2 = 180, and returns through the
            /// popped lr. Each call site has its own resume label.
            /// </summary>
            public static void FUN_027EAD04(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x027EAD04);
                // Bit 0 only selects ARM or Thumb, so it is cleared to compare return addresses by
                // location alone. A mismatch at the end means the return address changed while the
                // routine ran.
                uint __recordedRetStripped = ctx.R14 & 0xFFFFFFFEu;
                // The resume check comes first. A resumed run skips the entry charge, the event
                // check and the push, and continues right after the call whose return address
                // matches. Each call site is tried once, in address order.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume((uint)0x027EAD0C)) goto __recomp_L_0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume((uint)0x027EAD24)) goto __recomp_L_1;
                }
                    NTRModern.ARM7.Scheduler.Cycles += (long)(22);
                // pc is stale; nearest mapping 027EAD04";
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EAD04);
                // Events are handled once the charged cycles reach NextEvent. This happens before
                // the stack is touched, so a handler sees the registers as they were at entry.
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EAD04); }
                {
                    uint ___src = ctx.R13;
                    // Full-descending push of two words: r3 lands at sp - 8 and lr at sp - 4. The
                    // pop at the end reads the same layout and adds 8 back.
                    uint ___addr = ___src - (uint)8;
                    NTRModern.ARM7.Memory.Write32(___addr + (uint)0, ctx.R3);
                    NTRModern.ARM7.Memory.Write32(___addr + (uint)4, ctx.R14);
                    // The flat block charge is reduced by what CPUTiming reports for two
                    // sequential accesses at this address. The pop does the same.
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(___addr, 2);
                    // sp moves only after both stores, as one store-multiple would.
                    ctx.R13 = ___addr;
                }
                NTRModern.ARM7.Scheduler.Cycles += (long)(22);
                // lr is the address right after the call, the same value pushed as the active call
                // and tried by TryResumeAt.
                ctx.R14 = (uint)0x027EAD0C;
                // Push our return address for debugging";
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x027EAD0C);
                // bl 027EAD30";
                    Funcs.FUN_027EAD30(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    // During an unwind, the code after the call runs only if the unwind stops at
                    // this return address; otherwise the routine leaves at once.
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EAD0C)) return;
                // Resume target for 0x027EAD0C. r0 to r2 are rebuilt below, so only the pushed
                // frame is needed from before the interruption.
                __recomp_L_0:
                NTRModern.ARM7.Scheduler.Cycles += (long)(28);
                // ldr r1, [pc, #24]";
                ctx.R1 = LibRecomp.ARM7.Loads.Word((uint)0x027EAD2C);
                // mov r0, #0";
                ctx.R0 = 0x00000000u;
                // ldr r1, [r1]";
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R1);
                // mov r2, #180";
                ctx.R2 = 0x000000B4u;
                // add r1, r1, #1344";
                ctx.R1 = ctx.R1 + 0x540u;
                NTRModern.ARM7.Scheduler.Cycles += (long)(4);
                // mov lr, pc";
                ctx.R14 = (uint)0x027EAD24;
                // Push our return address for debugging";
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x027EAD24);
                // bl 037FE800";
                    Funcs.FUN_037FE800(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EAD24)) return;
                // Resume target for 0x027EAD24. From here only the pop and the return remain.
                __recomp_L_1:
                NTRModern.ARM7.Scheduler.Cycles += (long)(10);
                // pop {r3, pc}";
                {
                    uint ___addr = ctx.R13;
                    ctx.R3 = NTRModern.ARM7.Memory.Read32(___addr + (uint)0);
                    ctx.R14 = NTRModern.ARM7.Memory.Read32(___addr + (uint)4);
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(___addr, 2);
                    ctx.R13 = ___addr + (uint)8;
                }
                {
                    uint ___target = ctx.R14;
                    // The jump cost depends on whether bit 0 of the target selects Thumb.
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(___target, (___target & 1u) != 0);
                    if ((___target & ~1u) != __recordedRetStripped)
                    {
                        // Unsigned subtraction lets one compare test 0x027EAD06 <= target <
                        // 0x027EAD2C, because lower addresses wrap to large values. The range runs
                        // from two bytes past the entry up to the literal word at 0x027EAD2C, and
                        // a return into it is rejected. A target equal to the entry itself falls
                        // outside the range and is dispatched normally.
                        if ((___target & ~1u) - 0x027EAD06u < 0x26u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EAD04", 0x027EAD28u, ___target);
                    uint ___olr = ctx.R14;
                    // Any other changed target goes through IndirectJump. TailJump is then given
                    // both the target and the recorded return address.
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, ___target);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, ___olr, __recordedRetStripped);
                    }
                    // The CPSR T bit (bit 5) follows bit 0 of the return address: r14 = 0x02000001
                    // sets it and 0x02000000 clears it. This runs on both the normal and the
                    // redirected path.
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }
            /// <summary>
            /// Adds both bytes of the halfwords at r0 + 0..16 and r0 + 32..46 into 32-bit totals at
            /// r1 + 1356..1520. Here r0 is the word at 0x027EAF24, and r1 is the word at the
            /// address held at 0x027EAF20. A halfword of 0x1234 adds 0x34 to one total and 0x12 to
            /// another. ldrh zero-extends, so asr #8 yields 0..255 and never a negative amount. The
            /// high bytes at +0, +8, +10 and +16 and the low byte at +32 are not used. Halfwords
            /// +18..+30 are never read. Under unchecked arithmetic a total past 0xFFFFFFFF wraps.
            /// </summary>
            public static void FUN_027EAD30(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x027EAD30);
                uint __recordedRetStripped = ctx.R14 & 0xFFFFFFFEu;
                // The whole body is charged as one flat 1000 cycles up front, and events are
                // checked only here. The body makes no calls and has no resume points.
                NTRModern.ARM7.Scheduler.Cycles += (long)(1000);
                // pc is stale; nearest mapping 027EAD30";
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EAD30);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EAD30); }
                {
                    // ldr r1, [pc, #488]";
                    ctx.R1 = LibRecomp.ARM7.Loads.Word((uint)0x027EAF20);
                    // ldr r0, [pc, #488]";
                    ctx.R0 = LibRecomp.ARM7.Loads.Word((uint)0x027EAF24);
                    // ldr r1, [r1]";
                    ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R1);
                    // ldrh r2, [r0]";
                    ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0);
                    // ldr r3, [r1, #1424]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1424);
                    // and r2, r2, #255";
                    ctx.R2 = ctx.R2 & 0xFFu;
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1424]";
                    { uint __addr = ctx.R1 + 1424; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r12, [r0, #2]";
                    ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 2);
                    // ldr r3, [r1, #1420]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1420);
                    // and r2, r12, #255";
                    ctx.R2 = ctx.R12 & 0xFFu;
                    // add r3, r3, r12, asr #8";
                    ctx.R3 = ctx.R3 + (uint)((int)ctx.R12 >> 8);
                    // str r3, [r1, #1420]";
                    { uint __addr = ctx.R1 + 1420; uint __v = ctx.R3; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldr r3, [r1, #1436]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1436);
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1436]";
                    { uint __addr = ctx.R1 + 1436; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r12, [r0, #4]";
                    ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4);
                    // ldr r3, [r1, #1432]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1432);
                    // and r2, r12, #255";
                    ctx.R2 = ctx.R12 & 0xFFu;
                    // add r3, r3, r12, asr #8";
                    ctx.R3 = ctx.R3 + (uint)((int)ctx.R12 >> 8);
                    // str r3, [r1, #1432]";
                    { uint __addr = ctx.R1 + 1432; uint __v = ctx.R3; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldr r3, [r1, #1428]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1428);
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1428]";
                    { uint __addr = ctx.R1 + 1428; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r12, [r0, #6]";
                    ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 6);
                    // ldr r3, [r1, #1440]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1440);
                    // and r2, r12, #255";
                    ctx.R2 = ctx.R12 & 0xFFu;
                    // add r3, r3, r12, asr #8";
                    ctx.R3 = ctx.R3 + (uint)((int)ctx.R12 >> 8);
                    // str r3, [r1, #1440]";
                    { uint __addr = ctx.R1 + 1440; uint __v = ctx.R3; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldr r3, [r1, #1400]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1400);
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1400]";
                    { uint __addr = ctx.R1 + 1400; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r2, [r0, #8]";
                    ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 8);
                    // ldr r3, [r1, #1416]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1416);
                    // and r2, r2, #255";
                    ctx.R2 = ctx.R2 & 0xFFu;
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1416]";
                    { uint __addr = ctx.R1 + 1416; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r2, [r0, #10]";
                    ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 10);
                    // ldr r3, [r1, #1376]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1376);
                    // and r2, r2, #255";
                    ctx.R2 = ctx.R2 & 0xFFu;
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1376]";
                    { uint __addr = ctx.R1 + 1376; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r12, [r0, #12]";
                    ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 12);
                    // ldr r3, [r1, #1392]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1392);
                    // and r2, r12, #255";
                    ctx.R2 = ctx.R12 & 0xFFu;
                    // add r3, r3, r12, asr #8";
                    ctx.R3 = ctx.R3 + (uint)((int)ctx.R12 >> 8);
                    // str r3, [r1, #1392]";
                    { uint __addr = ctx.R1 + 1392; uint __v = ctx.R3; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldr r3, [r1, #1412]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1412);
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1412]";
                    { uint __addr = ctx.R1 + 1412; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r12, [r0, #14]";
                    ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 14);
                    // ldr r3, [r1, #1404]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1404);
                    // and r2, r12, #255";
                    ctx.R2 = ctx.R12 & 0xFFu;
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1404]";
                    { uint __addr = ctx.R1 + 1404; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldr r2, [r1, #1408]";
                    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1408);
                    // add r2, r2, r12, asr #8";
                    ctx.R2 = ctx.R2 + (uint)((int)ctx.R12 >> 8);
                    // str r2, [r1, #1408]";
                    { uint __addr = ctx.R1 + 1408; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r2, [r0, #16]";
                    ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 16);
                    // ldr r3, [r1, #1356]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1356);
                    // and r2, r2, #255";
                    ctx.R2 = ctx.R2 & 0xFFu;
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1356]";
                    { uint __addr = ctx.R1 + 1356; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r3, [r0, #32]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 32);
                    // ldr r2, [r1, #1464]";
                    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1464);
                    // add r2, r2, r3, asr #8";
                    ctx.R2 = ctx.R2 + (uint)((int)ctx.R3 >> 8);
                    // str r2, [r1, #1464]";
                    { uint __addr = ctx.R1 + 1464; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r12, [r0, #34]";
                    ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 34);
                    // ldr r3, [r1, #1468]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1468);
                    // and r2, r12, #255";
                    ctx.R2 = ctx.R12 & 0xFFu;
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1468]";
                    { uint __addr = ctx.R1 + 1468; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldr r2, [r1, #1472]";
                    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1472);
                    // add r2, r2, r12, asr #8";
                    ctx.R2 = ctx.R2 + (uint)((int)ctx.R12 >> 8);
                    // str r2, [r1, #1472]";
                    { uint __addr = ctx.R1 + 1472; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r12, [r0, #36]";
                    ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 36);
                    // ldr r3, [r1, #1476]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1476);
                    // and r2, r12, #255";
                    ctx.R2 = ctx.R12 & 0xFFu;
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1476]";
                    { uint __addr = ctx.R1 + 1476; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldr r2, [r1, #1480]";
                    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1480);
                    // add r2, r2, r12, asr #8";
                    ctx.R2 = ctx.R2 + (uint)((int)ctx.R12 >> 8);
                    // str r2, [r1, #1480]";
                    { uint __addr = ctx.R1 + 1480; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r12, [r0, #38]";
                    ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 38);
                    // ldr r3, [r1, #1484]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1484);
                    // and r2, r12, #255";
                    ctx.R2 = ctx.R12 & 0xFFu;
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1484]";
                    { uint __addr = ctx.R1 + 1484; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldr r2, [r1, #1488]";
                    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1488);
                    // add r2, r2, r12, asr #8";
                    ctx.R2 = ctx.R2 + (uint)((int)ctx.R12 >> 8);
                    // str r2, [r1, #1488]";
                    { uint __addr = ctx.R1 + 1488; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r12, [r0, #40]";
                    ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 40);
                    // ldr r3, [r1, #1492]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1492);
                    // and r2, r12, #255";
                    ctx.R2 = ctx.R12 & 0xFFu;
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1492]";
                    { uint __addr = ctx.R1 + 1492; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldr r2, [r1, #1496]";
                    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1496);
                    // add r2, r2, r12, asr #8";
                    ctx.R2 = ctx.R2 + (uint)((int)ctx.R12 >> 8);
                    // str r2, [r1, #1496]";
                    { uint __addr = ctx.R1 + 1496; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r12, [r0, #42]";
                    ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 42);
                    // ldr r3, [r1, #1500]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1500);
                    // and r2, r12, #255";
                    ctx.R2 = ctx.R12 & 0xFFu;
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1500]";
                    { uint __addr = ctx.R1 + 1500; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldr r2, [r1, #1504]";
                    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1504);
                    // add r2, r2, r12, asr #8";
                    ctx.R2 = ctx.R2 + (uint)((int)ctx.R12 >> 8);
                    // str r2, [r1, #1504]";
                    { uint __addr = ctx.R1 + 1504; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r12, [r0, #44]";
                    ctx.R12 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 44);
                    // ldr r3, [r1, #1508]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1508);
                    // and r2, r12, #255";
                    ctx.R2 = ctx.R12 & 0xFFu;
                    // add r2, r3, r2";
                    ctx.R2 = ctx.R3 + ctx.R2;
                    // str r2, [r1, #1508]";
                    { uint __addr = ctx.R1 + 1508; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldr r2, [r1, #1512]";
                    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1512);
                    // add r2, r2, r12, asr #8";
                    ctx.R2 = ctx.R2 + (uint)((int)ctx.R12 >> 8);
                    // str r2, [r1, #1512]";
                    { uint __addr = ctx.R1 + 1512; uint __v = ctx.R2; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldrh r3, [r0, #46]";
                    ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 46);
                    // ldr r2, [r1, #1516]";
                    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1516);
                    // uxtb r0, r3";
                    ctx.R0 = ctx.R3 & 0xFFu;
                    // add r0, r2, r0";
                    ctx.R0 = ctx.R2 + ctx.R0;
                    // str r0, [r1, #1516]";
                    { uint __addr = ctx.R1 + 1516; uint __v = ctx.R0; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                    // ldr r0, [r1, #1520]";
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1520);
                    // add r0, r0, r3, asr #8";
                    ctx.R0 = ctx.R0 + (uint)((int)ctx.R3 >> 8);
                    // str r0, [r1, #1520]";
                    { uint __addr = ctx.R1 + 1520; uint __v = ctx.R0; NTRModern.ARM7.Memory.Write32(__addr, __v); }
                }
                {
                    uint __target = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                    if ((__target & ~1u) != __recordedRetStripped)
                    {
                        // Same range test as in FUN_027EAD04: 0x027EAD32 + 0x1EE = 0x027EAF20,
                        // where this routine's literal words begin.
                        if ((__target & ~1u) - 0x027EAD32u < 0x1EEu) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EAD30", 0x027EAF1Cu, __target);
                    uint __olr = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, __target);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, __olr, __recordedRetStripped);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }
            /// <summary>
            /// Compares entries through FUN_027EB898, called on successive addresses. It starts at
            /// r1 and at two tables, base + 900 and base + 868, where base is the word at the
            /// address held at 0x027EAFF4. Returns r0 = 1 when every entry matches or the halfword
            /// at base + 866 is 0, and r0 = 0 otherwise.
            /// </summary>
            public static void FUN_027EAF28(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x027EAF28);
                uint __recordedRetStripped = ctx.R14 & 0xFFFFFFFEu;
                // L_3, L_4 and L_5 are reached only from here, because they sit right after a
                // call.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume((uint)0x027EAF80)) goto __recomp_L_0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume((uint)0x027EAF8C)) goto __recomp_L_1;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume((uint)0x027EAF9C)) goto __recomp_L_2;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume((uint)0x027EAFA4)) goto __recomp_L_3;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume((uint)0x027EAFB4)) goto __recomp_L_4;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume((uint)0x027EAFC4)) goto __recomp_L_5;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume((uint)0x027EAFE0)) goto __recomp_L_6;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume((uint)0x027EAFEC)) goto __recomp_L_7;
                }
                    NTRModern.ARM7.Scheduler.Cycles += (long)(54);
                // pc is stale; nearest mapping 027EAF28";
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EAF28);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EAF28); }
                {
                    uint ___src = ctx.R13;
                    // Pushes r4..r10 and lr, 8 words or 32 bytes, with r4 at the lowest address.
                    // The pop reads them back in the same order.
                    uint ___addr = ___src - (uint)32;
                    NTRModern.ARM7.Memory.Write32(___addr + (uint)0, ctx.R4);
                    NTRModern.ARM7.Memory.Write32(___addr + (uint)4, ctx.R5);
                    NTRModern.ARM7.Memory.Write32(___addr + (uint)8, ctx.R6);
                    NTRModern.ARM7.Memory.Write32(___addr + (uint)12, ctx.R7);
                    NTRModern.ARM7.Memory.Write32(___addr + (uint)16, ctx.R8);
                    NTRModern.ARM7.Memory.Write32(___addr + (uint)20, ctx.R9);
                    NTRModern.ARM7.Memory.Write32(___addr + (uint)24, ctx.R10);
                    NTRModern.ARM7.Memory.Write32(___addr + (uint)28, ctx.R14);
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(___addr, 8);
                    ctx.R13 = ___addr;
                }
                // ldr r2, [pc, #192]";
                ctx.R2 = LibRecomp.ARM7.Loads.Word((uint)0x027EAFF4);
                // mov r9, r0";
                ctx.R9 = ctx.R0;
                // ldr r0, [r2]";
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R2);
                // mov r8, r1";
                ctx.R8 = ctx.R1;
                // cmp r9, #32";
                { uint __a = ctx.R9; uint __b = 32u; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
                // add r2, r0, #836";
                ctx.R2 = ctx.R0 + 0x344u;
                // movhi r0, #0";
                if (ctx.C && !ctx.Z)
                {
                    // A count in r9 above 32 returns 0. The compare is unsigned, so a negative
                    // count seen as a large uint is rejected too.
                    ctx.R0 = 0x00000000u;
                }
                // bhi 027EAFEC";
                if (ctx.C && !ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += (long)(22);
                    goto __recomp_L_7;
                }
                    NTRModern.ARM7.Scheduler.Cycles += (long)(18);
                // ldrh r1, [r2, #30]";
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 30);
                // cmp r1, #0";
                { uint __a = ctx.R1; uint __b = 0u; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
                // moveq r0, #1";
                if (ctx.Z)
                {
                    // A zero halfword at base + 866 returns 1 without comparing anything.
                    ctx.R0 = 0x00000001u;
                }
                // beq 027EAFEC";
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += (long)(22);
                    goto __recomp_L_7;
                }
                    NTRModern.ARM7.Scheduler.Cycles += (long)(18);
                // add r0, r0, #1024";
                ctx.R0 = ctx.R0 + 0x400u;
                // ldrh r0, [r0, #4]";
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4);
                // cmp r0, #19";
                { uint __r = ctx.R0 - 19u; ctx.Z = __r == 0; }
                // Only Z is computed for cmp r0, #19, and every path after it makes a full compare
                // before N, C or V are read. When the halfword at base + 1028 is not 19, the count
                // must equal r1 exactly. When it is 19, the count may be larger and is cut down to
                // r1.
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += (long)(22);
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += (long)(12);
                // cmp r9, r1";
                { uint __a = ctx.R9; uint __b = ctx.R1; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
                // movcc r0, #0";
                if (!ctx.C)
                {
                    // With the value 19, a count below r1 (unsigned) returns 0.
                    ctx.R0 = 0x00000000u;
                }
                // bcc 027EAFEC";
                    if (!ctx.C)
                    {
                        NTRModern.ARM7.Scheduler.Cycles += (long)(22);
                        goto __recomp_L_7;
                    }
                    NTRModern.ARM7.Scheduler.Cycles += (long)(8);
                // movcs r9, r1";
                ctx.R9 = ctx.R1;
                // After the clamp the loop always runs exactly r1 times, at least 1 and, given the
                // check against 32, at most 32.
                NTRModern.ARM7.Scheduler.Cycles += (long)(22);
                goto __recomp_L_1;
                }
                // Branch and resume target 0x027EAF80. The count must equal r1 here.
                __recomp_L_0:
                NTRModern.ARM7.Scheduler.Cycles += (long)(12);
                // cmp r9, r1";
                { uint __a = ctx.R9; uint __b = ctx.R1; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
                // movne r0, #0";
                if (!ctx.Z)
                {
                    ctx.R0 = 0x00000000u;
                }
                // bne 027EAFEC";
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += (long)(22);
                    goto __recomp_L_7;
                }
                // Loop setup: r5 = base + 868, r6 = base + 900 and r7 = 0 as the index. The loop
                // test sits at __recomp_L_6, so control jumps there first.
                __recomp_L_1:
                NTRModern.ARM7.Scheduler.Cycles += (long)(16);
                // add r5, r2, #32";
                ctx.R5 = ctx.R2 + 32;
                // add r6, r2, #64";
                ctx.R6 = ctx.R2 + 64;
                // mov r7, #0";
                ctx.R7 = 0x00000000u;
                NTRModern.ARM7.Scheduler.Cycles += (long)(22);
                goto __recomp_L_6;
                // Start of the loop body at 0x027EAF9C. Events are checked once per iteration, so
                // a long compare can be interrupted between entries.
                __recomp_L_2:
                NTRModern.ARM7.Scheduler.Cycles += (long)(8);
                // pc is stale; nearest mapping 027EAF9C";
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EAF9C);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EAF9C); }
                    // mov r0, r6";
                    ctx.R0 = ctx.R6;
                    NTRModern.ARM7.Scheduler.Cycles += (long)(22);
                    // mov lr, pc";
                    ctx.R14 = (uint)0x027EAFA4;
                    // Push our return address for debugging";
                        LibRecomp.ARM7.Recomp.PushActiveCall(0x027EAFA4);
                    // bl 027EB898";
                        Funcs.FUN_027EB898(ctx);
                        LibRecomp.ARM7.Recomp.PopActiveCall();
                        if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EAFA4)) return;
                // r4 holds the first result and is OR'd into both sides of the compare below.
                __recomp_L_3:
                NTRModern.ARM7.Scheduler.Cycles += (long)(16);
                // mov r4, r0";
                ctx.R4 = ctx.R0;
                // mov r0, r8";
                ctx.R0 = ctx.R8;
                // add r6, r6, #1";
                ctx.R6 = ctx.R6 + 1;
                // Every table pointer advances by 1 per entry.
                NTRModern.ARM7.Scheduler.Cycles += (long)(22);
                // mov lr, pc";
                ctx.R14 = (uint)0x027EAFB4;
                // Push our return address for debugging";
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x027EAFB4);
                // bl 027EB898";
                    Funcs.FUN_027EB898(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EAFB4)) return;
                __recomp_L_4:
                NTRModern.ARM7.Scheduler.Cycles += (long)(16);
                // mov r10, r0";
                ctx.R10 = ctx.R0;
                // mov r0, r5";
                ctx.R0 = ctx.R5;
                // add r8, r8, #1";
                ctx.R8 = ctx.R8 + 1;
                NTRModern.ARM7.Scheduler.Cycles += (long)(22);
                // mov lr, pc";
                ctx.R14 = (uint)0x027EAFC4;
                // Push our return address for debugging";
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x027EAFC4);
                // bl 027EB898";
                    Funcs.FUN_027EB898(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EAFC4)) return;
                // Bits set in r4 are ignored. For example, r4 = 0x0F, r10 = 0x13 and r0 = 0x1C
                // give 0x1F on both sides, so the entries count as equal. r5 advances between the
                // compare and the conditional branch, which leaves the flags untouched.
                __recomp_L_5:
                NTRModern.ARM7.Scheduler.Cycles += (long)(24);
                // orr r1, r10, r4";
                ctx.R1 = ctx.R10 | ctx.R4;
                // orr r0, r0, r4";
                ctx.R0 = ctx.R0 | ctx.R4;
                // cmp r1, r0";
                { uint __a = ctx.R1; uint __b = ctx.R0; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
                // add r5, r5, #1";
                ctx.R5 = ctx.R5 + 1;
                // movne r0, #0";
                if (!ctx.Z)
                {
                    ctx.R0 = 0x00000000u;
                }
                // bne 027EAFEC";
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += (long)(22);
                    goto __recomp_L_7;
                }
                    NTRModern.ARM7.Scheduler.Cycles += (long)(4);
                // add r7, r7, #1";
                ctx.R7 = ctx.R7 + 1;
                // The loop test is unsigned: it continues while r7 < r9.
                __recomp_L_6:
                NTRModern.ARM7.Scheduler.Cycles += (long)(8);
                // cmp r7, r9";
                { uint __a = ctx.R7; uint __b = ctx.R9; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
                // bcc 027EAF9C";
                if (!ctx.C)
                {
                    NTRModern.ARM7.Scheduler.Cycles += (long)(22);
                    goto __recomp_L_2;
                }
                    // All r9 entries matched.
                    NTRModern.ARM7.Scheduler.Cycles += (long)(4);
                // mov r0, #1";
                ctx.R0 = 0x00000001u;
                // Every exit comes through here with the result already in r0.
                __recomp_L_7:
                // pop {r4, r5, r6, r7, r8, r9, r10, pc}";
                {
                    NTRModern.ARM7.Scheduler.Cycles += (long)(10);
                    {
                        uint ___addr = ctx.R13;
                        ctx.R4 = NTRModern.ARM7.Memory.Read32(___addr + (uint)0);
                        ctx.R5 = NTRModern.ARM7.Memory.Read32(___addr + (uint)4);
                        ctx.R6 = NTRModern.ARM7.Memory.Read32(___addr + (uint)8);
                        ctx.R7 = NTRModern.ARM7.Memory.Read32(___addr + (uint)12);
                        ctx.R8 = NTRModern.ARM7.Memory.Read32(___addr + (uint)16);
                        ctx.R9 = NTRModern.ARM7.Memory.Read32(___addr + (uint)20);
                        ctx.R10 = NTRModern.ARM7.Memory.Read32(___addr + (uint)24);
                        ctx.R14 = NTRModern.ARM7.Memory.Read32(___addr + (uint)28);
                        NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(___addr, 8);
                        ctx.R13 = ___addr + (uint)32;
                    }
                    {
                        uint __target = ctx.R14;
                        NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                        if ((__target & ~1u) != __recordedRetStripped)
                        {
                            // If the popped return address is one of this routine's branch
                            // targets, control continues there instead of leaving. L_3, L_4 and
                            // L_5 are not in this list.
                            switch (__target & ~1u) {
                                case 0x027EAF80u: goto __recomp_L_0;
                                case 0x027EAF8Cu: goto __recomp_L_1;
                                case 0x027EAF9Cu: goto __recomp_L_2;
                                case 0x027EAFE0u: goto __recomp_L_6;
                                case 0x027EAFECu: goto __recomp_L_7;
                            }
                            // 0x027EAF2A + 0xCA = 0x027EAFF4, where the literal word starts. Any
                            // other address inside that range is rejected.
                            if ((__target & ~1u) - 0x027EAF2Au < 0xCAu) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EAF28", 0x027EAFF0u, __target);
                        uint __olr = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, __target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, __olr, __recordedRetStripped);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    }
                }
            }
        }
    }
}

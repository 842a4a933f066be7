/*
 * Three Thumb routines run against a shared RecompContext, using NTRModern.ARM9.Memory as the
 * address space and adding to Scheduler.Cycles as each step runs. Each takes a base address in R0
 * and leaves its result in R0. FUN_0206E55C returns bit 0 of the halfword at R0 + 192. The other
 * two test bit 3 of the halfword at R0 + 3740 and then either call a function pointer reached
 * through [R0 + 0xA8] or work out the result themselves. Calls go through Recomp.LookupFunc, and
 * returns compare the popped or link value with the caller's address taken on entry; labels L0 to
 * L4 mark every address that a resume or a popped value can re-enter.
 */
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Bit 3 of the halfword at R0 + 3740 chooses the result: when set, R0 is whatever the
            /// indirect call returns; when clear, R0 is bit 0 of that same halfword.
            /// </summary>
            public static void FUN_0206E530(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34006320u);
                // Bit 0 of the link value is the Thumb flag; clearing it gives the plain address
                // that each return compares against to spot an ordinary return to the caller.
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // Each decimal value is a label address, e.g. 34006342 is 0x0206E546 (L0), so a
                // matching TakePendingResume continues mid-body without repeating the push below.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34006342u)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34006344u)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34006354u)) goto L2;
                }
                // push {r3, lr}
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34006304u, /*n*/ 0x6, /*s*/ true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206E530u);
                // Within this method, pending scheduler events are handled only here, at block
                // entry, once Cycles has reached NextEvent; the steps below add cycles without
                // checking again.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206E530u);
                    // R3 goes to SP - 8 and LR to SP - 4 before SP moves, so the lower register
                    // sits at the lower address; with SP = 0x02380000, R3 lands at 0x0237FFF8 and
                    // LR at 0x0237FFFC, and each pop reads them back from there.
                    uint pushAddress = ctx.R13 - 0x8u;
                    NTRModern.ARM9.Memory.Write32(pushAddress, ctx.R3);
                    NTRModern.ARM9.Memory.Write32(pushAddress + 0x4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((pushAddress), 2, /*init*/ true);
                    ctx.R13 -= 0x8u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34006360u);
                    // R1 keeps the raw unsigned halfword from R0 + 3740 because the L1 path later
                    // takes bit 0 from it.
                    ctx.R1 = 3740u;
                    ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1);
                    // Shifting left by 28 and then right by 31 isolates bit 3: halfword 0x0009
                    // gives 0x90000000 and then 1, while 0x0001 gives 0x10000000 and then 0, so Z
                    // is set exactly when bit 3 is clear.
                    ctx.R2 = ctx.R1 << 28;
                    ctx.R2 = ctx.R2 >> 31;
                    ctx.Z = (ctx.R2) == 0x0u;
                    ctx.R2 = ctx.R2;
                    // With bit 3 clear, the indirect call is skipped and L1 returns bit 0 of the
                    // same halfword.
                    if (ctx.Z) { 
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34006344u, /*clearPipeline*/ true);
                        goto L1; 
                    }
                    // ldr r0, [r0, #0xa8]
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34006304u, /*n*/ 0x2, /*s*/ true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34006336u, /*n*/ 0x3, /*s*/ true);
                    // N, Z, C and V are set from the address sum R0 + 168 (0xA8); C is the
                    // unsigned carry out, e.g. 0xFFFFFFA0 + 168 wraps to 0x48, which is below the
                    // left operand.
                    uint leftValue = ctx.R0;
                    uint rightValue = 168u;
                    uint result = leftValue + rightValue;
                    ctx.N = (int)result < 0;
                    ctx.Z = (result) == 0u;
                    ctx.C = (result < leftValue);
                    // V is set only when both operands share a sign and the sum's sign differs;
                    // since 168 is positive, that means R0 lies in 0x7FFFFF58..0x7FFFFFFF.
                    ctx.V = (int)((leftValue ^ result) & (rightValue ^ result)) < 0;
                    ctx.R0 = result;
                    // Three dependent loads happen here: the word at R0 + 0xA8, the first word at
                    // that address, and then the entry at offset 0x58 from it, which becomes the
                    // call target in R1. R0 keeps the result of the first load, so the callee sees
                    // that word in R0.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                    // ldr r1, [r0]
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                    // ldr r1, [r1, #0x58]
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x58u);
                    // blx r1
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R1, /* bit0: */ (ctx.R1 & 1) != 0);
                    // 0x206E547 is L0's address 0x0206E546 with bit 0 set as the Thumb flag;
                    // masking bit 0 gives back the address used in the resume checks and in the
                    // switch.
                    ctx.R14 = 0x206e547;
                    LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1).Invoke(ctx);
                    // When Recomp reports unwinding after the call, the method goes on only if
                    // TryResumeAt accepts L0's address; otherwise it returns at once.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206e546u)) return;
                // R0 still holds the callee's result here, and the pop below returns it unchanged,
                // because the cmp step only charges cycles.
                L0:;
                    // cmp r0, #0x0
                    NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34006336u, /*n*/ 0x1, /*s*/ true);
                    {
                        // R3 and the saved link value come back from SP and SP + 4, and SP rises
                        // by 8, undoing the prologue push.
                        uint address = ctx.R13;
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(address);
                        uint value = NTRModern.ARM9.Memory.Read32((address + 0x4u));
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 2, /*init*/ false);
                        ctx.R13 += 0x8u;
                        // The return jump is charged before its target is checked, with a pipeline
                        // flush only when bit 0 of the popped value is set.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value, /*clearPipeline*/ (value & 1) != 0);
                        // A target other than the caller's address is resolved locally first: the
                        // switch maps label addresses back into this method, any other address
                        // inside the method throws JumpError, and every remaining value goes to
                        // IndirectJump and then TailJump.
                        if ((value & ~(uint)1) != returnAddress) { 
                        switch (value & ~(uint)1) {
                            case (0x0206e546):
                                goto L0;
                            case (0x0206e548):
                                goto L1;
                            case (0x0206e552):
                                goto L2;
                        }
                        // The unsigned subtraction turns this into one range test for
                        // 0x0206E532..0x0206E55B. For example, 0x0206E540 gives 0xE and throws,
                        // while an address below the start wraps to a huge value and goes on to
                        // IndirectJump.
                        if ((value & ~(uint)1) - 0x0206e532u <= 0x29u) 
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206E530", 0x206e546u, value);
                        // R14 is read into link before IndirectJump runs, so TailJump receives the
                        // link as it stood at the pop together with this method's own caller
                        // address.
                        uint link = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, value); LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress); }
                        // CPSR bit 5, the Thumb state bit, takes bit 0 of the return address. The
                        // mask keeps every other CPSR bit.
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((value & 0x1) << 5), 0xFF);
                        // Both an ordinary return to the caller and a finished tail jump end the
                        // C# method here.
                        return; 
                    }
                // L1 is reached when bit 3 is clear, with R1 still holding the halfword, so the
                // shift pair keeps its bit 0: 0x0001 gives R0 = 1 and 0x0002 gives R0 = 0.
                L1:;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34006336u, 3, true);
                    // lsls r0, r1, #0x1f
                    ctx.R0 = (uint)(ctx.R1 << 31);
                    // lsrs r0, r0, #0x1f
                    uint shifted = (ctx.R0 >> 31);
                    ctx.Z = (shifted) == 0x0u;
                    // C comes from bit 30 of the left-shifted value, the last bit that lsrs #31
                    // shifts out; since R0 is R1 << 31, that bit is always 0 here.
                    ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                    ctx.R0 = shifted;
                    // A clear bit 0 goes to L2, which returns 0; a set bit falls through and
                    // returns 1.
                    if (ctx.Z) { 
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34006354u, /*clearPipeline*/ true);
                        goto L2; 
                    }
                    // movs r0, #0x1
                    NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34006336u, /*n*/ 0x2, /*s*/ true);
                    uint result23 = 1u;
                    ctx.N = (int)result23 < 0;
                    ctx.Z = (result23) == 0u;
                    ctx.R0 = result23;
                    // pop {r3, pc}
                    {
                        // This pop matches the one after L0 but runs with R0 = 1, and it passes
                        // 0x206E550 to JumpError so a failure here can be told apart from the
                        // other two returns.
                        uint address = ctx.R13;
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(address);
                        uint value = NTRModern.ARM9.Memory.Read32((address + 0x4u));
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 2, /*init*/ false);
                        ctx.R13 += 0x8u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value, /*clearPipeline*/ (value & 1) != 0);
                        if ((value & ~(uint)1) != returnAddress) { 
                        switch (value & ~(uint)1) {
                            case (0x0206e546):
                                goto L0;
                            case (0x0206e548):
                                goto L1;
                            case (0x0206e552):
                                goto L2;
                        }
                        if ((value & ~(uint)1) - 0x0206e532u <= 0x29u) 
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206E530", 0x206e550u, value);
                        uint link = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, value); LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress); }
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((value & 0x1) << 5), 0xFF);
                        return; 
                    }
                // L2 returns 0; the do-while(true) never loops, because every path inside ends in
                // a return, a throw or a goto.
                L2:;
                    do {
                        NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34006336u, /*n*/ 0x2, /*s*/ true);
                        // movs r0, #0x0
                        ctx.R0 = 0u;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = (ctx.R0) == 0u;
                        ctx.R0 = 0u;
                        // pop {r3, pc}
                        {
                            uint address = ctx.R13;
                            ctx.R3 = NTRModern.ARM9.Memory.Read32(address);
                            uint value = NTRModern.ARM9.Memory.Read32((address + 0x4u));
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 2, /*init*/ false);
                            ctx.R13 += 0x8u;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value, /*clearPipeline*/ (value & 1) != 0);
                            if ((value & ~(uint)1) != returnAddress) { 
                        switch (value & ~(uint)1) {
                                case (0x0206e546):
                                    goto L0;
                                case (0x0206e548):
                                    goto L1;
                                case (0x0206e552):
                                    goto L2;
                            }
                            if ((value & ~(uint)1) - 0x0206e532u <= 0x29u) 
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206E530", 0x206e554u, value);
                            uint link = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, value); LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress); }
                            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((value & 0x1) << 5), 0xFF);
                            return; 
                        }
                    }
                    while (true);
            }

            /// <summary>
            /// R0 becomes 1 when bit 0 of the halfword at R0 + 192 is set and 0 otherwise; nothing
            /// is pushed, and the method returns straight through LR.
            /// </summary>
            public static void FUN_0206E55C(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34006364u);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // L0 (34006378, which is 0x0206E56A) is the only re-entry label, so one test
                // covers every resume.
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34006378u)) goto L0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34006336u, /*n*/ 0x2, /*s*/ true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34006368u, /*n*/ 0x3, /*s*/ true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206E55Cu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206E55Cu);
                {
                    // The add writes only V, leaving N, Z and C alone until the shifts; the
                    // halfword is read from R0 + 192 (0xC0).
                    uint leftValue = ctx.R0;
                    uint rightValue = 192u;
                    uint result = leftValue + rightValue;
                    ctx.V = (int)((leftValue ^ result) & (rightValue ^ result)) < 0;
                    ctx.R0 = result;
                    ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                    // lsls r0, r0, #0x1f
                    ctx.R0 = (uint)(ctx.R0 << 31);
                    // lsrs r0, r0, #0x1f
                    uint shifted = (ctx.R0 >> 31);
                    // Shifting left by 31 and then right by 31 keeps only bit 0: halfword 0x00C3
                    // gives 1 and 0x00C2 gives 0, and a set Z selects L0, which returns 0.
                    ctx.Z = (shifted) == 0x0u;
                    ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                    ctx.R0 = shifted;
                    if (ctx.Z) { 
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34006378u, /*clearPipeline*/ true);
                        goto L0; 
                    }
                    // movs r0, #0x1
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34006368u, /*n*/ 0x2, /*s*/ true);
                    uint result3 = 1u;
                    ctx.N = (int)result3 < 0;
                    ctx.Z = (result3) == 0u;
                    ctx.R0 = result3;
                    // bx lr
                    {
                        // This method never writes R14, so the masked value is compared against
                        // the same link it read on entry.
                        uint value = ctx.R14;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value, /*clearPipeline*/ (value & 1) != 0);
                        if ((value & ~(uint)1) != returnAddress) { 
                        switch (value & ~(uint)1) {
                            case (0x0206e56a):
                                goto L0;
                        }
                        // The range covers 0x0206E55E..0x0206E56D.
                        if ((value & ~(uint)1) - 0x0206e55eu <= 0xfu) 
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206E55C", 0x206e568u, value);
                        uint link = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, value); LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress); }
                        // Bit 0 here comes from R14, which is the same value that was just jumped
                        // to.
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
                        return; 
                    }
                }
            // L0 returns 0; the while(true) body always returns, throws or jumps back to L0, so it
            // never repeats on its own.
            L0:;
                while (true) {
                    // movs r0, #0x0
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34006368u, /*n*/ 0x2, /*s*/ true);
                    ctx.R0 = 0u;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = (ctx.R0) == 0u;
                    ctx.R0 = 0u;
                    // bx lr
                    {
                        uint value = ctx.R14;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value, /*clearPipeline*/ (value & 1) != 0);
                        if ((value & ~(uint)1) != returnAddress) { 
                        switch (value & ~(uint)1) {
                            case (0x0206e56a):
                                goto L0;
                        }
                        if ((value & ~(uint)1) - 0x0206e55eu <= 0xfu) 
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206E55C", 0x206e56cu, value);
                        uint link = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, value); LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress); }
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 0xFF);
                        return; 
                    }
                }
            }

            /// <summary>
            /// When bit 3 of the halfword at R0 + 3740 is set, this returns the result of a call
            /// through offset 0x3C of the table reached via [R0 + 0xA8]. Otherwise it reads the
            /// signed halfword at R0 + 3728 and returns 1 if that value is at most 0. If the value
            /// is positive, it calls through offset 0x1C of the table at [R0] and returns 1 when
            /// that call yields 0, or 0 when it yields anything else.
            /// </summary>
            public static void FUN_0206E570(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34006384u);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    // The five addresses run from 34006406 = 0x0206E586 (L0) to 34006430 =
                    // 0x0206E59E (L4), matching the switch cases in each pop.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34006406u)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34006408u)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34006422u)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34006426u)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34006430u)) goto L4;
                }
                // push {r3, lr}
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34006368u, /*n*/ 0x6, /*s*/ true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206E570u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206E570u);
                    uint pushAddress = ctx.R13 - 0x8u;
                    NTRModern.ARM9.Memory.Write32(pushAddress, ctx.R3);
                    NTRModern.ARM9.Memory.Write32(pushAddress + 0x4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((pushAddress), 2, /*init*/ true);
                    ctx.R13 -= 0x8u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34006436u);
                    // Only R2 receives the halfword and R1 stays at 3740; L1 relies on this,
                    // subtracting 12 to reach offset 3728.
                    ctx.R1 = 3740u;
                    ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1);
                    // This is the same bit-3 test as in FUN_0206E530: halfword 0x0008 gives
                    // 0x80000000 and then 1.
                    ctx.R2 = ctx.R2 << 28;
                    ctx.R2 = ctx.R2 >> 31;
                    ctx.Z = (ctx.R2) == 0x0u;
                    ctx.R2 = ctx.R2;
                    if (ctx.Z) { 
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34006408u, /*clearPipeline*/ true);
                        goto L1; 
                    }
                    // ldr r0, [r0, #0xa8]
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34006368u, /*n*/ 0x2, /*s*/ true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34006400u, /*n*/ 0x3, /*s*/ true);
                    uint leftValue = ctx.R0;
                    uint rightValue = 168u;
                    uint result = leftValue + rightValue;
                    ctx.N = (int)result < 0;
                    ctx.Z = (result) == 0u;
                    ctx.C = (result < leftValue);
                    ctx.V = (int)((leftValue ^ result) & (rightValue ^ result)) < 0;
                    ctx.R0 = result;
                    // R0 is replaced by the word at R0 + 0xA8; the entry at offset 0x3C of the
                    // table it points to is the call target, and the callee sees the loaded word
                    // in R0.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                    // ldr r1, [r0]
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                    // ldr r1, [r1, #0x3c]
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x3cu);
                    // blx r1
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R1, /* bit0: */ (ctx.R1 & 1) != 0);
                    // This is L0's address 0x0206E586 with the Thumb bit set.
                    ctx.R14 = 0x206e587;
                    LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1).Invoke(ctx);
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206e586u)) return;
                // L0 returns the first callee's R0 unchanged, because the cmp only charges cycles.
                L0:;
                    // cmp r0, #0x0
                    NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34006400u, /*n*/ 0x1, /*s*/ true);
                    {
                        uint address = ctx.R13;
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(address);
                        uint value = NTRModern.ARM9.Memory.Read32((address + 0x4u));
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 2, /*init*/ false);
                        ctx.R13 += 0x8u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value, /*clearPipeline*/ (value & 1) != 0);
                        if ((value & ~(uint)1) != returnAddress) { 
                        switch (value & ~(uint)1) {
                            case (0x0206e586):
                                goto L0;
                            case (0x0206e588):
                                goto L1;
                            case (0x0206e596):
                                goto L2;
                            case (0x0206e59a):
                                goto L3;
                            case (0x0206e59e):
                                goto L4;
                        }
                        // The range covers 0x0206E572..0x0206E5A7.
                        if ((value & ~(uint)1) - 0x0206e572u <= 0x35u) 
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206E570", 0x206e586u, value);
                        uint link = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, value); LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress); }
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((value & 0x1) << 5), 0xFF);
                        return; 
                    }
                    // Arriving from the bit test, R0 is still the incoming base and R1 is 3740, so
                    // 3740 - 12 = 3728 and the signed halfword at R0 + 3728 is loaded; 0xFFFE, for
                    // example, becomes 0xFFFFFFFE (-2).
                    L1:;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34006400u, 4, true);
                    // subs r1, r1, #0xc
                    ctx.R1 = ctx.R1 - 0xcu;
                    ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R1);
                    // Comparing with 0 always sets C and always clears V, so the branch reduces to
                    // Z or N: any value of 0 or below, such as -2 or 0, goes to L3 and returns 1,
                    // while 5 goes on to the call.
                    uint result17 = ctx.R1;
                    uint rightValue18 = 0u;
                    uint result18 = result17 - rightValue18;
                    ctx.N = (int)result18 < 0;
                    ctx.Z = (result18) == 0u;
                    ctx.C = (result17 >= rightValue18);
                    ctx.V = (int)((result17 ^ rightValue18) & (result17 ^ result18)) < 0;
                    if (ctx.Z || ctx.N != ctx.V) { 
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34006426u, /*clearPipeline*/ true);
                        goto L3; 
                    }
                    // ldr r1, [r0]
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34006400u, /*n*/ 0x3, /*s*/ true);
                    // R0 is unchanged here, so the second call goes through offset 0x1C of the
                    // table whose address is the first word at R0, and the callee gets that same
                    // base in R0.
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                    // ldr r1, [r1, #0x1c]
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x1cu);
                    // blx r1
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R1, /* bit0: */ (ctx.R1 & 1) != 0);
                    // This is L2's address 0x0206E596 with the Thumb bit set.
                    ctx.R14 = 0x206e597;
                    LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1).Invoke(ctx);
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206e596u)) return;
                L2:;
                    // cmp r0, #0x0
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34006400u, /*n*/ 0x2, /*s*/ true);
                    // Only Z matters for the branch: a nonzero callee result goes to L4 and
                    // returns 0, while 0 falls into L3 and returns 1.
                    uint result23 = ctx.R0;
                    uint rightValue24 = 0u;
                    uint result24 = result23 - rightValue24;
                    ctx.Z = (result24) == 0u;
                    ctx.C = (result23 >= rightValue24);
                    ctx.V = (int)((result23 ^ rightValue24) & (result23 ^ result24)) < 0;
                    if (!ctx.Z) { 
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34006430u, /*clearPipeline*/ true);
                        goto L4; 
                    }
                    // L3 serves both the case of a value at or below 0 and the case of a zero
                    // callee result, and both return 1.
                    L3:;
                    // movs r0, #0x1
                    NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34006400u, /*n*/ 0x2, /*s*/ true);
                    uint result31 = 1u;
                    ctx.N = (int)result31 < 0;
                    ctx.Z = (result31) == 0u;
                    ctx.R0 = result31;
                    // pop {r3, pc}
                    {
                        uint address = ctx.R13;
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(address);
                        uint value = NTRModern.ARM9.Memory.Read32((address + 0x4u));
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 2, /*init*/ false);
                        ctx.R13 += 0x8u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value, /*clearPipeline*/ (value & 1) != 0);
                        if ((value & ~(uint)1) != returnAddress) { 
                        switch (value & ~(uint)1) {
                            case (0x0206e586):
                                goto L0;
                            case (0x0206e588):
                                goto L1;
                            case (0x0206e596):
                                goto L2;
                            case (0x0206e59a):
                                goto L3;
                            case (0x0206e59e):
                                goto L4;
                        }
                        if ((value & ~(uint)1) - 0x0206e572u <= 0x35u) 
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206E570", 0x206e59cu, value);
                        uint link = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, value); LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress); }
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((value & 0x1) << 5), 0xFF);
                        return; 
                    }
                // L4 returns 0; as in the other tails, the do-while(true) body always returns,
                // throws or jumps, so it never repeats.
                L4:;
                    do {
                        NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34006400u, /*n*/ 0x1, /*s*/ true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34006432u, /*n*/ 0x1, /*s*/ true);
                        // movs r0, #0x0
                        ctx.R0 = 0u;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = (ctx.R0) == 0u;
                        ctx.R0 = 0u;
                        // pop {r3, pc}
                        {
                            uint address = ctx.R13;
                            ctx.R3 = NTRModern.ARM9.Memory.Read32(address);
                            uint value = NTRModern.ARM9.Memory.Read32((address + 0x4u));
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 2, /*init*/ false);
                            ctx.R13 += 0x8u;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value, /*clearPipeline*/ (value & 1) != 0);
                            if ((value & ~(uint)1) != returnAddress) { 
                        switch (value & ~(uint)1) {
                                case (0x0206e586):
                                    goto L0;
                                case (0x0206e588):
                                    goto L1;
                                case (0x0206e596):
                                    goto L2;
                                case (0x0206e59a):
                                    goto L3;
                                case (0x0206e59e):
                                    goto L4;
                            }
                            if ((value & ~(uint)1) - 0x0206e572u <= 0x35u) 
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206E570", 0x206e5a0u, value);
                            uint link = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, value); LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress); }
                            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((value & 0x1) << 5), 0xFF);
                            return; 
                        }
                    }
                    while (true);
            }

        }
    }
}

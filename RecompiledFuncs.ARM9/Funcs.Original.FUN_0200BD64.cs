/*
 * Runs an ARM9 Thumb routine on the emulated registers and memory in RecompContext, charging cycle
 * costs to the ARM9 scheduler block by block. It saves R4, R5, R6 and R14 in a 16-byte stack frame
 * and keeps the incoming R0 in R5 as a base address. It returns in R0: 6 when R0 was 0, 3 when the
 * halfword at R5 + 2062 is 0, and otherwise 0 after calling FUN_0200B0AC and writing R6 to the
 * halfwords at R5 + 2062 and R5 + 2076. Labels L0, L1 and L2 mark guest addresses 33602926,
 * 33602938 and 33602954, so a pending resume or a popped return address can re-enter mid-function.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0200BD64(RecompContext ctx)
            {
                Recomp.NoteEntry(33602916);
                // Bit 0 of R14 is cleared so that the Thumb flag does not affect the comparisons
                // with popped return addresses at each exit.
                uint return_addr = ctx.R14 & 0xFFFFFFFE;
                // When an unwound call is being resumed, the prologue is skipped and execution
                // jumps to the label whose guest address was recorded; each TakePendingResume is
                // tried in turn, and if none matches the function starts from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33602926))
                        goto L0;
                    if (Recomp.TakePendingResume(33602938))
                        goto L1;
                    if (Recomp.TakePendingResume(33602954))
                        goto L2;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33602912, 3, true);
                Recomp.NoteBlock(ctx, 33602916);
                // Pending scheduler events are handled only here at entry, once the cycle counter
                // has reached NextEvent; later blocks add cycles without checking.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33602916);
                // Pushes R4, R5, R6 and R14 into the four words below SP; every exit reads them
                // back at offsets 0 to 12 from the new SP, so this layout and the 16-byte SP
                // adjustment must stay in step with each pop.
                uint var_sp = ctx.R13;
                uint bp = var_sp - 16;
                NTRModern.ARM9.Memory.Write32(bp, ctx.R4);
                NTRModern.ARM9.Memory.Write32(bp + 4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(bp + 8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(bp + 12, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(bp, 4, true);
                ctx.R13 = var_sp - 16;
                // Adding 0 copies R0 into R5 while setting flags: Z is true only when R0 is 0, and
                // C and V always come out false, so R0 = 0 takes the else branch and returns 6.
                uint cmp_value = ctx.R0;
                uint v = 0;
                uint result = cmp_value + v;
                ctx.Z = result == 0;
                ctx.C = result < cmp_value;
                ctx.V = ((cmp_value ^ result) & (v ^ result)) >> 31 != 0;
                ctx.R5 = result;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33602926, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += 1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33602912, 2, true);
                    uint sa = 6;
                    ctx.N = sa >> 31 != 0;
                    ctx.Z = sa == 0;
                    ctx.R0 = sa;
                    uint baseValue = ctx.R13;
                    // Pop: R4 to R6 and the saved R14 come back from the frame and SP moves up by
                    // 16.
                    uint address = baseValue;
                    uint return_addr_2;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(address);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(address + 4);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(address + 8);
                    return_addr_2 = NTRModern.ARM9.Memory.Read32(address + 12);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 4, false);
                    ctx.R13 = baseValue + 16;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(return_addr_2, (return_addr_2 & 1) != 0);
                    // A popped address that differs from the entry return address is dispatched:
                    // the two in-function labels are jumped to directly, any other address from
                    // 33602918 to 33602967 throws, and anything else leaves through IndirectJump.
                    // The unsigned subtraction wraps addresses below 33602918 to huge values, so
                    // 33602900 goes to IndirectJump while 33602940 gives 22 and throws.
                    if ((return_addr_2 & 0xFFFFFFFE) != return_addr)
                    {
                        switch (return_addr_2 & 0xFFFFFFFE)
                        {
                            case 33602926: goto L0;
                            case 33602938: goto L1;
                        }
                        if ((return_addr_2 & 0xFFFFFFFE) - 33602918 < 50)
                            throw Recomp.JumpError("FUN_0200BD64", 33602924, return_addr_2);
                        // The R14 held before the indirect jump and the entry return address are
                        // passed to TailJump once IndirectJump has run the popped target.
                        uint __ret = ctx.R14;
                        Recomp.IndirectJump(ctx, return_addr_2);
                        Recomp.TailJump(ctx, __ret, return_addr);
                    }
                    // CPSR bit 5 is the Thumb bit, set from bit 0 of the popped return
                    // address so the caller resumes in its own instruction set.
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (uint)((return_addr_2 & 1) << 5), 255);
                    return;
                }
                L0:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33602912, 4, true);
                // R4 is set to 2062, charged as a word read from 33602964; from here R4 serves as
                // the offset from the R5 base.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33602964);
                ctx.R4 = 2062;
                ctx.R0 = Halfword(ctx.R5 + ctx.R4);
                // Compare with 0: C is always true, V always false, and Z is true only when the
                // halfword read is 0, which leads to a return of 3.
                uint cmp_value_2 = ctx.R0;
                uint v_2 = 0;
                uint result_2 = cmp_value_2 - v_2;
                ctx.Z = result_2 == 0;
                ctx.C = cmp_value_2 >= v_2;
                ctx.V = ((cmp_value_2 ^ v_2) & (cmp_value_2 ^ result_2)) >> 31 != 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33602938, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += 1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33602912, 2, true);
                    // Same pop and return-address check as the zero-R0 exit, but with 3 in R0 and
                    // 33602936 reported on a jump error.
                    uint sa_2 = 3;
                    ctx.N = sa_2 >> 31 != 0;
                    ctx.Z = sa_2 == 0;
                    ctx.R0 = sa_2;
                    uint baseValue_3 = ctx.R13;
                    uint address_3 = baseValue_3;
                    uint return_addr_3;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(address_3);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(address_3 + 4);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(address_3 + 8);
                    return_addr_3 = NTRModern.ARM9.Memory.Read32(address_3 + 12);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(address_3, 4, false);
                    ctx.R13 = baseValue_3 + 16;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(return_addr_3, (return_addr_3 & 1) != 0);
                    if ((return_addr_3 & 0xFFFFFFFE) != return_addr)
                    {
                        switch (return_addr_3 & 0xFFFFFFFE)
                        {
                            case 33602926: goto L0;
                            case 33602938: goto L1;
                        }
                        if ((return_addr_3 & 0xFFFFFFFE) - 33602918 < 50)
                            throw Recomp.JumpError("FUN_0200BD64", 33602936, return_addr_3);
                        uint __ret_3 = ctx.R14;
                        Recomp.IndirectJump(ctx, return_addr_3);
                        Recomp.TailJump(ctx, __ret_3, return_addr);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (uint)((return_addr_3 & 1) << 5), 255);
                    return;
                }
                L1:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33602912, 3, true) + CPUTiming.FetchCycles(33602944, 5, true);
                // R0 = R4 + 8, so with R4 = 2062 the halfword at R5 + 2070 becomes the first
                // argument to FUN_0200B0AC, with R1 and R2 zero.
                ctx.R0 = ctx.R4;
                uint rn_3 = ctx.R0;
                uint rm_3 = 8;
                uint result_3 = rn_3 + rm_3;
                ctx.C = result_3 < rn_3;
                ctx.V = ((rn_3 ^ result_3) & (rm_3 ^ result_3)) >> 31 != 0;
                ctx.R0 = result_3;
                ctx.R0 = Halfword(ctx.R5 + ctx.R0);
                ctx.R1 = 0;
                ctx.R2 = 0;
                uint sa_3 = 0;
                ctx.N = sa_3 >> 31 != 0;
                ctx.Z = sa_3 == 0;
                // R6 is zeroed here and is the value stored into both halfwords at L2 after the
                // call.
                ctx.R6 = sa_3;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33599660, true);
                // Return address 33602954 with bit 0 set marks a Thumb return into L2;
                // PushActiveCall and PopActiveCall bracket the call with that same address.
                ctx.R14 = 33602955;
                Recomp.PushActiveCall(33602954);
                Funcs.FUN_0200B0AC(ctx);
                Recomp.PopActiveCall();
                // While the callee is unwinding, execution continues into L2 only when TryResumeAt
                // accepts 33602954; otherwise this function returns at once without running its
                // pop.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33602954))
                    return;
                L2:
                NTRModern.ARM9.Scheduler.Cycles += 1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33602944, 5, true);
                // Writes the low 16 bits of R6 to R5 + 2062, then R4 becomes 2076 (2062 + 14) and
                // the same value goes to R5 + 2076; the add updates C and V but not N or Z.
                NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R6);
                uint rn_4 = ctx.R4;
                uint rm_4 = 14;
                uint result_4 = rn_4 + rm_4;
                ctx.C = result_4 < rn_4;
                ctx.V = ((rn_4 ^ result_4) & (rm_4 ^ result_4)) >> 31 != 0;
                ctx.R4 = result_4;
                NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R6);
                // Return value 0 for the path through FUN_0200B0AC, followed by the third copy of
                // the pop and return-address check, which reports 33602962 on a jump error.
                uint sa_4 = 0;
                ctx.N = sa_4 >> 31 != 0;
                ctx.Z = sa_4 == 0;
                ctx.R0 = sa_4;
                uint baseValue_2 = ctx.R13;
                uint address_2 = baseValue_2;
                uint return_addr_5;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(address_2);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(address_2 + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(address_2 + 8);
                return_addr_5 = NTRModern.ARM9.Memory.Read32(address_2 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(address_2, 4, false);
                ctx.R13 = baseValue_2 + 16;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(return_addr_5, (return_addr_5 & 1) != 0);
                if ((return_addr_5 & 0xFFFFFFFE) != return_addr)
                {
                    switch (return_addr_5 & 0xFFFFFFFE)
                    {
                        case 33602926: goto L0;
                        case 33602938: goto L1;
                    }
                    if ((return_addr_5 & 0xFFFFFFFE) - 33602918 < 50)
                        throw Recomp.JumpError("FUN_0200BD64", 33602962, return_addr_5);
                    uint __ret_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, return_addr_5);
                    Recomp.TailJump(ctx, __ret_2, return_addr);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (uint)((return_addr_5 & 1) << 5), 255);
            }
        }
    }
}

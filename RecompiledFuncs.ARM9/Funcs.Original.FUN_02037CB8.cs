/*
 * Reads a value through FUN_020A532C, then calls FUN_02032D04 up to four times with a pointer to a
 * 16-byte local area and a selector of 0, 2, 3 or 1. The first result picks a 320-byte record
 * above a fixed base address. The selector-2 and selector-3 results are written into that record
 * and flag it with bit 3. The selector-1 result becomes a 0/1 value passed to FUN_02036FB0. Every
 * call site has a label, so an interrupted run can re-enter just after it. Cycle costs are charged
 * to Scheduler.Cycles block by block, and the function always returns 0 in R0.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original {
        public static void FUN_02037CB8(RecompContext ctx)
        {
            // Reports entry at the function's own address (0x02037CB8) before any resume check, so
            // a resumed run is reported as an entry too.
            Recomp.NoteEntry(33782968u);
            // The caller's return address with its Thumb bit cleared; the epilogue compares the
            // popped return address against it to tell a plain return from any other jump.
            uint savedLR = ctx.R14 & ~1u;
            // When a resume is pending for one of this function's return sites, control jumps
            // straight to the label after that call, skipping the prologue and any earlier calls.
            // Registers, stack and locals then come from ctx and emulated memory only.
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(33782978)) {
            goto L0;
            }
            if (Recomp.TakePendingResume(33782998)) {
            goto L1;
            }
            if (Recomp.TakePendingResume(33783016)) {
            goto L2;
            }
            if (Recomp.TakePendingResume(33783020)) {
            goto L3;
            }
            if (Recomp.TakePendingResume(33783022)) {
            goto L4;
            }
            if (Recomp.TakePendingResume(33783038)) {
            goto L5;
            }
            if (Recomp.TakePendingResume(33783042)) {
            goto L6;
            }
            if (Recomp.TakePendingResume(33783046)) {
            goto L7;
            }
            if (Recomp.TakePendingResume(33783062)) {
            goto L8;
            }
            if (Recomp.TakePendingResume(33783068)) {
            goto L9;
            }
            if (Recomp.TakePendingResume(33783080)) {
            goto L10;
            }
            if (Recomp.TakePendingResume(33783112)) {
            goto L11;
            }
            if (Recomp.TakePendingResume(33783144)) {
            goto L12;
            }
            }
            // Charges the fetch cost of the first block, then lets pending scheduler events run
            // once the cycle count has reached NextEvent and before any register or memory
            // changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(33782944u, 4, true) + CPUTiming.FetchCycles(33782976u, 1, true);
            Recomp.NoteBlock(ctx, 33782968u);
            if ((Scheduler.Cycles >= Scheduler.NextEvent)) {
            Recomp.HandleEvents(ctx, 33782968u);
            }
            // Pushes R3–R7 and LR as six words, with R3 at the lowest address and LR 20 bytes
            // above it. The sequential-access saving is subtracted because a burst store costs
            // less than six separate writes.
            uint addr = ctx.R13;
            uint addr1 = (addr - 24u);
            Memory.Write32(addr1, ctx.R3);
            Memory.Write32((addr1 + 4u), ctx.R4);
            Memory.Write32((addr1 + 8u), ctx.R5);
            Memory.Write32((addr1 + 12u), ctx.R6);
            Memory.Write32((addr1 + 16u), ctx.R7);
            Memory.Write32((addr1 + 20u), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 6, true);
            ctx.R13 = (addr - 24u);
            // Reserves a further 16 bytes, giving four local words at SP+0, +4, +8 and +12; SP is
            // not moved again until the epilogue.
            ctx.R13 = (ctx.R13 - 16u);
            // An add of zero copies R0 into R4 with flags: C and V always come out false, while N
            // and Z follow the argument's sign and zero test.
            uint tmp = ctx.R0;
            uint tmp1 = 0u;
            uint tmp2 = (tmp + tmp1);
            ctx.N = (((int)(tmp2) < 0));
            ctx.Z = (tmp2 == 0u);
            ctx.C = (tmp2 < tmp);
            ctx.V = (int)(((tmp ^ tmp2) & (tmp1 ^ tmp2))) < 0;
            ctx.R4 = tmp2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
            // LR gets the Thumb return address (bit 0 set). If the callee starts unwinding and
            // this function cannot resume at this site, it returns at once and leaves the stack as
            // it is.
            ctx.R14 = 0x2037cc3u;
            Recomp.PushActiveCall(33782978);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782978)) {
            return;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33782976u, 10, true);
            // R6 keeps the address of the local area. The FUN_020A532C result goes to SP+0 and
            // SP+8 and the argument to SP+4 and SP+12, so the area holds the same pair twice.
            ctx.R6 = ctx.R13;
            Memory.Write32((ctx.R13 + 8u), ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint tmp4 = ctx.R6;
            uint tmp5 = 0u;
            uint tmp6 = (tmp4 + tmp5);
            ctx.C = (tmp6 < tmp4);
            ctx.V = (int)(((tmp4 ^ tmp6) & (tmp5 ^ tmp6))) < 0;
            ctx.R0 = tmp6;
            // The first FUN_02032D04 call gets (local area, 0). R5 is zeroed here so that R5 − 1
            // can later yield 0xFFFFFFFF.
            ctx.R1 = 0u;
            Memory.Write32((ctx.R13 + 12u), ctx.R4);
            Memory.Write32((ctx.R13 + 4u), ctx.R4);
            uint tmp9 = 0u;
            ctx.N = (((int)(tmp9) < 0));
            ctx.Z = (tmp9 == 0u);
            ctx.R5 = tmp9;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
            ctx.R14 = 0x2037cd7u;
            Recomp.PushActiveCall(33782998);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33782998)) {
            return;
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33782976u, 5, true);
            // The selector-0 result is kept in R4 and later scaled into a record offset.
            ctx.R4 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            // Tests whether (word at SP) − 1 is at most 2 as a signed value. For a word of 3, 2 −
            // 2 = 0 sets Z and skips the selector-2 call; for a word of 4 the call runs.
            ctx.R0 = (ctx.R0 - 1u);
            uint tmp12 = ctx.R0;
            uint tmp13 = 2u;
            uint tmp14 = (tmp12 - tmp13);
            ctx.N = (((int)(tmp14) < 0));
            ctx.Z = (tmp14 == 0u);
            ctx.V = (int)(((tmp12 ^ tmp13) & (tmp12 ^ tmp14))) < 0;
            if (((ctx.Z == true) || (ctx.N != ctx.V))) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33783020, true);
            goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33783008u, 4, true);
            // R0 = local area and R1 = 2 for the selector-2 call; its result becomes R6.
            uint tmp10 = ctx.R6;
            uint tmp11 = 0u;
            uint tmp15 = (tmp10 + tmp11);
            ctx.C = (tmp15 < tmp10);
            ctx.V = (int)(((tmp10 ^ tmp15) & (tmp11 ^ tmp15))) < 0;
            ctx.R0 = tmp15;
            uint tmp18 = 2u;
            ctx.N = (((int)(tmp18) < 0));
            ctx.Z = (tmp18 == 0u);
            ctx.R1 = tmp18;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
            ctx.R14 = 0x2037ce9u;
            Recomp.PushActiveCall(33783016);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783016)) {
            return;
            }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33783008u, 2, true);
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33783022, true);
            goto L4;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33783008u, 1, true);
            // R5 is still 0 here, so R6 becomes 0xFFFFFFFF, the value that later suppresses the
            // store to offset 208.
            ctx.R6 = (ctx.R5 - 1u);
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33783008u, 4, true);
            // Same test with a threshold of 3: a word of 4 or less skips the selector-3 call and
            // sets R5 to 0xFFFFFFFF instead.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R0 = (ctx.R0 - 1u);
            uint tmp20 = ctx.R0;
            uint tmp21 = 3u;
            uint tmp22 = (tmp20 - tmp21);
            ctx.N = (((int)(tmp22) < 0));
            ctx.Z = (tmp22 == 0u);
            ctx.C = (tmp20 >= tmp21);
            ctx.V = (int)(((tmp20 ^ tmp21) & (tmp20 ^ tmp22))) < 0;
            if (((ctx.Z == true) || (ctx.N != ctx.V))) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33783042, true);
            goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33783008u, 4, true);
            ctx.R0 = ctx.R13;
            uint tmp19 = 3u;
            ctx.N = (((int)(tmp19) < 0));
            ctx.Z = (tmp19 == 0u);
            ctx.R1 = tmp19;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
            ctx.R14 = 0x2037cffu;
            Recomp.PushActiveCall(33783038);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783038)) {
            return;
            }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33783008u, 1, true) + CPUTiming.FetchCycles(33783040u, 1, true);
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33783046, true);
            goto L7;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33783040u, 2, true);
            // Zero then bitwise NOT yields 0xFFFFFFFF, the same no-value marker as R6 uses.
            ctx.R5 = 0u;
            ctx.R5 = ~ctx.R5;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33783040u, 8, true);
            // Computes R4 = index × 5 × 64 = index × 320, so index 3 gives offset 960. C takes bit
            // 26 of index × 5, the last bit shifted out by the shift of 6.
            ctx.R0 = (ctx.R4 << 2);
            uint tmp23 = ctx.R4;
            uint tmp24 = ctx.R0;
            uint tmp25 = (tmp23 + tmp24);
            ctx.V = (int)(((tmp23 ^ tmp25) & (tmp24 ^ tmp25))) < 0;
            ctx.R0 = tmp25;
            uint tmp26 = (ctx.R0 << 6);
            ctx.C = ((ctx.R0 & 0x4000000u) != 0u);
            ctx.R4 = tmp26;
            ctx.R0 = ctx.R13;
            // R7 is preset to 1, and FUN_02032D04 is called with (local area, 1).
            ctx.R1 = 1u;
            uint tmp27 = 1u;
            ctx.N = (((int)(tmp27) < 0));
            ctx.Z = (tmp27 == 0u);
            ctx.R7 = tmp27;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
            ctx.R14 = 0x2037d17u;
            Recomp.PushActiveCall(33783062);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783062)) {
            return;
            }
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33783040u, 2, true);
            // A non-zero result leaves R7 at 1 and a zero result clears it, so R7 is reduced to 0
            // or 1 whatever the call returned.
            uint tmp30 = ctx.R0;
            ctx.Z = (tmp30 == 0u);
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33783068, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(33783040u, 1, true);
            ctx.R7 = 0u;
            }
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33783040u, 2, true) + CPUTiming.FetchCycles(33783072u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33783152u);
            // FUN_02036FB0 receives the record address plus 68 in R0 and the 0/1 value in R1. The
            // base constant is charged as a literal-pool word read.
            ctx.R0 = 35244460u;
            ctx.R1 = ctx.R7;
            ctx.R0 = (ctx.R0 + ctx.R4);
            uint tmp34 = ctx.R0;
            uint tmp35 = 68u;
            uint tmp36 = (tmp34 + tmp35);
            ctx.N = (((int)(tmp36) < 0));
            ctx.Z = (tmp36 == 0u);
            ctx.C = (tmp36 < tmp34);
            ctx.V = (int)(((tmp34 ^ tmp36) & (tmp35 ^ tmp36))) < 0;
            ctx.R0 = tmp36;
            Scheduler.Cycles += CPUTiming.JumpCycles(33779632, true);
            ctx.R14 = 0x2037d29u;
            Recomp.PushActiveCall(33783080);
            Funcs.FUN_02036FB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783080)) {
            return;
            }
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33783072u, 4, true);
            // The selector-2 result is stored only when it differs from 0xFFFFFFFF, whether that
            // value came from the skipped call or from the call itself.
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            uint tmp37 = (ctx.R6 - ctx.R0);
            ctx.Z = (tmp37 == 0u);
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33783112, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(33783072u, 8, true) + CPUTiming.FetchCycles(33783104u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33783156u);
            // Stores R6 at record offset 208 (this constant is the base plus 208). It then sets
            // bit 3 (value 8) of the halfword at offset 68 + 148 = 216 by read, OR and write,
            // keeping its other bits. For index 3 the halfword sits at base + 1176.
            ctx.R0 = 35244668u;
            Memory.Write32((ctx.R0 + ctx.R4), ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33783152u);
            ctx.R0 = 35244460u;
            ctx.R2 = (ctx.R0 + ctx.R4);
            ctx.R2 = (ctx.R2 + 68u);
            ctx.R0 = ctx.R2;
            ctx.R0 = (ctx.R0 + 148u);
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R0 = 8u;
            ctx.R2 = (ctx.R2 + 148u);
            ctx.R0 = (ctx.R0 | ctx.R1);
            Memory.Write16(ctx.R2, (ushort)(ctx.R0));
            }
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33783104u, 4, true);
            // Same pattern for the selector-3 result in R5: it goes to record offset 212, and the
            // same halfword at offset 216 gets bit 3.
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            uint tmp42 = ctx.R5;
            uint tmp43 = ctx.R0;
            uint tmp44 = (tmp42 - tmp43);
            ctx.Z = (tmp44 == 0u);
            ctx.C = (tmp42 >= tmp43);
            ctx.V = (int)(((tmp42 ^ tmp43) & (tmp42 ^ tmp44))) < 0;
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33783144, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(33783104u, 8, true) + CPUTiming.FetchCycles(33783136u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33783160u);
            ctx.R0 = 35244672u;
            Memory.Write32((ctx.R0 + ctx.R4), ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33783152u);
            ctx.R0 = 35244460u;
            ctx.R2 = (ctx.R0 + ctx.R4);
            ctx.R2 = (ctx.R2 + 68u);
            ctx.R0 = ctx.R2;
            ctx.R0 = (ctx.R0 + 148u);
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R0 = 8u;
            uint tmp48 = ctx.R2;
            uint tmp49 = 148u;
            uint tmp50 = (tmp48 + tmp49);
            ctx.C = (tmp50 < tmp48);
            ctx.V = (int)(((tmp48 ^ tmp50) & (tmp49 ^ tmp50))) < 0;
            ctx.R2 = tmp50;
            ctx.R0 = (ctx.R0 | ctx.R1);
            Memory.Write16(ctx.R2, (ushort)(ctx.R0));
            }
            L12:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33783136u, 3, true);
            // Returns 0 in R0 with Z set. SP is raised by 16 to drop the locals, then the six
            // pushed words are restored with the sequential saving, leaving SP 24 higher.
            ctx.R0 = 0u;
            uint tmp52 = 0u;
            ctx.N = (((int)(tmp52) < 0));
            ctx.Z = (tmp52 == 0u);
            ctx.R0 = tmp52;
            ctx.R13 = (ctx.R13 + 16u);
            uint addr3 = ctx.R13;
            uint addr4 = addr3;
            ctx.R3 = Memory.Read32(addr4);
            ctx.R4 = Memory.Read32((addr4 + 4u));
            ctx.R5 = Memory.Read32((addr4 + 8u));
            ctx.R6 = Memory.Read32((addr4 + 12u));
            ctx.R7 = Memory.Read32((addr4 + 16u));
            uint value = Memory.Read32((addr4 + 20u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr4, 6, false);
            ctx.R13 = (addr3 + 24u);
            // A popped return address equal to the saved LR is the ordinary return. Any other
            // value is matched against addresses inside this function that have labels here.
            Scheduler.Cycles += CPUTiming.JumpCycles(value, (((value & 1u)) != 0));
            if (((value & ~1u) == savedLR)) {
            goto L13;
            }
        {
            switch ((value & ~1u)) {
            case 0x02037cec:goto L3;
            case 0x02037cee:goto L4;
            case 0x02037d02:goto L6;
            case 0x02037d06:goto L7;
            case 0x02037d1c:goto L9;
            case 0x02037d48:goto L11;
            case 0x02037d68:goto L12;
            }
            uint tmp55 = (value & ~1u);
            // Targets inside the function's own range without a label cannot be continued and
            // throw. Targets outside it leave through IndirectJump followed by TailJump, with the
            // saved LR for the tail jump.
            if (((tmp55 >= 0x02037cba) && (tmp55 < 0x02037d7c))) {
            throw Recomp.JumpError("FUN_02037CB8", 33783148, value);
            }
            uint tmp54 = ctx.R14;
            Recomp.IndirectJump(ctx, value); Recomp.TailJump(ctx, tmp54, savedLR);
        }
            // The Thumb bit (CPSR bit 5) is set from bit 0 of the return address so that execution
            // continues in the state the return address selects.
            L13:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (value & 1u) << 5, 255);
        }
    }
}

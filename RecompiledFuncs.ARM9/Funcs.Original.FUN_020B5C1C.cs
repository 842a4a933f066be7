using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        //////////////////////////////////////////////////
        // Function Start: 0x020B5C1C
        public static void FUN_020B5C1C(RecompContext ctx)
        {
            // Entry is recorded under the start address before any resume handling, so a resumed
            // run is recorded too.
            LibRecomp.ARM9.Recomp.NoteEntry(34298908u);
            // The caller's return address is captured before the first bl overwrites R14. Bit 0
            // (Thumb state) is masked off so the exit check compares addresses only.
            uint lr_1005 = ctx.R14 & ~1u; // Return address
            // A pending resume skips the prologue and jumps straight to the matching point, so the
            // frame pushed by the interrupted run must still be at R13. Every call return point
            // and loop head needs an entry here; a point left out cannot be resumed into.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) // Mid-block checkpoint — find target
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34298918)) goto L_020B5C36;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34298924)) goto L_020B5C3C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34298928)) goto L_020B5C40;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34298936)) goto L_020B5C48;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34298948)) goto L_020B5C54;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34298968)) goto L_020B5C68;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34298970)) goto L_020B5C6A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34298978)) goto L_020B5C72;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34298986)) goto L_020B5C7A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34298994)) goto L_020B5C82;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299004)) goto L_020B5C8C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299012)) goto L_020B5C94;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299022)) goto L_020B5C9E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299032)) goto L_020B5CA8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299042)) goto L_020B5CB2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299070)) goto L_020B5CCE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299076)) goto L_020B5CD4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299084)) goto L_020B5CDC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299088)) goto L_020B5CE0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299092)) goto L_020B5CE4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299100)) goto L_020B5CEC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299106)) goto L_020B5CF2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299114)) goto L_020B5CFA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299120)) goto L_020B5D00;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299128)) goto L_020B5D08;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299138)) goto L_020B5D12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299144)) goto L_020B5D18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299152)) goto L_020B5D20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299164)) goto L_020B5D2C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299172)) goto L_020B5D34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299176)) goto L_020B5D38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299178)) goto L_020B5D3A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299208)) goto L_020B5D46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34299214)) goto L_020B5D4C;
            }

            // The fetch addresses step by 32: 34298880 and 34298912 here, and each later block
            // moves on by another 32.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34298880, thumb: true, count: 2) + LibRecomp.ARM9.CPUTiming.FetchCycles(34298912, thumb: true, count: 3);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34298908);
            // Pending events run before the prologue touches memory, and again at each loop head
            // below, so a long run through this function cannot starve them.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34298908);
            // push {r1-r7, lr} stores eight words (32 bytes), with R1 at the lowest address and LR
            // at the highest. With R13 = 4096, the words go to 4064..4092 and R13 becomes 4064.
            uint val_090 = ctx.R13;
            uint addr_090 = val_090 - 32u;
            Memory.Write32(addr_090, ctx.R1);
            Memory.Write32(addr_090 + 4, ctx.R2);
            Memory.Write32(addr_090 + 8, ctx.R3);
            Memory.Write32(addr_090 + 12, ctx.R4);
            Memory.Write32(addr_090 + 16, ctx.R5);
            Memory.Write32(addr_090 + 20, ctx.R6);
            Memory.Write32(addr_090 + 24, ctx.R7);
            Memory.Write32(addr_090 + 28, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_090, 8, true);
            // R13 is lowered only after all the stores, matching the single push instruction.
            ctx.R13 = val_090 - 32u;
            // R5 holds the object pointer for the whole function. R4–R7 are callee-saved under the
            // ARM calling convention, so it survives every call below.
            uint num204 = ctx.R0; // Was: movs r5, r0
            uint spD0x0000000c = 0u;
            uint num205 = num204 + spD0x0000000c; // Was: adds r5, r0, #0
            // An add of #0 never carries or overflows, so C and V are always cleared here. N and Z
            // come from the following movs r1, #0, which leaves Z set and N clear.
            ctx.C = num205 < num204;
            ctx.V = (int)((num204 ^ num205) & (spD0x0000000c ^ num205)) < 0;
            ctx.R5 = num205;
            uint num206 = 0u;
            ctx.N = (int)num206 < 0;
            ctx.Z = num206 == 0u;
            ctx.R1 = num206;
            // First call: FUN_020D0924(object, 0).
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408740, true); // bl
            // Bit 0 of the return address is set (34298918 + 1) so the callee returns in Thumb
            // state.
            ctx.R14 = 34298919u; // Return address for bl → 0x020B5C36
            LibRecomp.ARM9.Recomp.PushActiveCall(34298918);
            Funcs.FUN_020D0924(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // After a callee unwinds the stack, this frame continues only if the resume target is
            // this call's return point; otherwise it returns so an outer frame can resume. The
            // same check follows every call.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34298918))
                return; // Call trapped a block above this frame
        L_020B5C36: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34298912, thumb: true, count: 3);
            // The word at object+60 is the table pointer. R0 is left as FUN_020D0924 returned it
            // and becomes the first argument.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 60); // ldr r1, [r5, #60]
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34406188, true); // bl
            ctx.R14 = 34298925u; // Return address for bl → 0x020B5C3C
            LibRecomp.ARM9.Recomp.PushActiveCall(34298924);
            Funcs.FUN_020CFF2C(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34298924))
                return; // Call trapped a block above this frame
        L_020B5C3C: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34298912, thumb: true, count: 2);
            // R4 is the slot index (1, then 2) and R6 is the base offset 20. Each slot reads the
            // halfword at table + 20 + 2*slot, so slot 1 gets offset 22 and slot 2 gets offset 24.
            ctx.R4 = 1u; // movs r4, #1
            ctx.R6 = 20u; // movs r6, #20
        L_020B5C40: // L0000: 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34298912, thumb: true, count: 4);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34298928);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34298928);
            // This is the loop head. FUN_020D0918(object, slot) is called first, and its result in
            // R0 becomes the first argument of the FUN_020CFDA4 call after it.
            ctx.R0 = ctx.R5; // Was: mov r0, r5
            uint num207 = ctx.R4;
            uint spD0x00000001 = 0u;
            uint num208 = num207 + spD0x00000001; // Was: adds r1, r4, #0
            ctx.N = (int)num208 < 0;
            ctx.Z = num208 == 0u;
            ctx.C = num208 < num207;
            ctx.V = (int)((num207 ^ num208) & (spD0x00000001 ^ num208)) < 0;
            ctx.R1 = num208;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728, true); // bl
            ctx.R14 = 34298937u; // Return address for bl → 0x020B5C48
            LibRecomp.ARM9.Recomp.PushActiveCall(34298936);
            Funcs.FUN_020D0918(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34298936))
                return; // Call trapped a block above this frame
        L_020B5C48: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34298912, thumb: true, count: 4) + LibRecomp.ARM9.CPUTiming.FetchCycles(34298944, thumb: true, count: 2);
            // The table pointer is reloaded after each call because R1–R3 are not preserved across
            // calls.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 60); // ldr r2, [r5, #60]
            ctx.R1 = ctx.R4 << 1;
            uint num213 = ctx.R2; // Was: adds r1, r2, r1
            uint num214 = ctx.R1;
            uint num215 = num213 + num214;
            ctx.N = (int)num215 < 0;
            ctx.Z = num215 == 0u;
            ctx.C = num215 < num213;
            ctx.V = (int)((num213 ^ num215) & (num214 ^ num215)) < 0;
            ctx.R1 = num215;
            // The halfword is sign-extended, so 0xFFFF passes as -1.
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R6);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796, true); // bl
            ctx.R14 = 34298949u; // Return address for bl → 0x020B5C54
            LibRecomp.ARM9.Recomp.PushActiveCall(34298948);
            Funcs.FUN_020CFDA4(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34298948))
                return; // Call trapped a block above this frame
        L_020B5C54: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34298944, thumb: true, count: 3);
            // Only N and V are computed for cmp r4, #3 because blt reads nothing else.
            ctx.R4 = ctx.R4 + 1u; // Was: adds r4, #1
            uint num219 = ctx.R4; // Was: cmp r4, #3
            uint num220 = 3u; // Was: cmp r4, #3
            uint num221 = num219 - num220; // Was: cmp r4, #3
            ctx.N = (int)num221 < 0;
            ctx.V = (int)((num219 ^ num220) & (num219 ^ num221)) < 0;
            // blt is a signed less-than (N != V). The loop runs for R4 = 1 and 2 and exits with R4
            // = 3.
            if (ctx.N != ctx.V) // blt
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34298928, true);
                goto L_020B5C40;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34298944, thumb: true, count: 5);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 60); // ldr r1, [r5, #60]
            ctx.R0 = 26u; // movs r0, #26
            // Slot 3's value comes from offset 26. Zero stays zero, and any other value gets 10
            // added, e.g. 5 becomes 15 and -10 becomes 0.
            ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0); // ldrsh r4, [r1, r0]
            uint num225 = ctx.R4; // Was: cmp r4, #0
            ctx.Z = num225 == 0u; // Was: cmp r4, #0
            if (ctx.Z) // beq
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34298968, true);
                goto L_020B5C68;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34298944, thumb: true, count: 2);
            // The add is not clamped: 32760 + 10 = 32770, which the 16-bit sign extension below
            // turns into -32766.
            ctx.R4 = ctx.R4 + 10u; // Was: adds r4, #0xa
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34298970, true);
            goto L_020B5C6A; // b
        L_020B5C68:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34298944, thumb: true, count: 1);
            ctx.R4 = 0u; // movs r4, #0
        L_020B5C6A:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34298944, thumb: true, count: 3) + LibRecomp.ARM9.CPUTiming.FetchCycles(34298976, thumb: true, count: 1);
            uint num227 = ctx.R5; // Was: movs r0, r5
            uint spD0x00000000 = 0u;
            uint num228 = num227 + spD0x00000000; // Was: adds r0, r5, #0
            ctx.C = num228 < num227;
            ctx.V = (int)((num227 ^ num228) & (spD0x00000000 ^ num228)) < 0;
            ctx.R0 = num228;
            uint num229 = 3u;
            ctx.N = (int)num229 < 0;
            ctx.Z = num229 == 0u;
            ctx.R1 = num229;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728, true); // bl
            ctx.R14 = 34298979u; // Return address for bl → 0x020B5C72
            LibRecomp.ARM9.Recomp.PushActiveCall(34298978);
            Funcs.FUN_020D0918(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34298978))
                return; // Call trapped a block above this frame
        L_020B5C72: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34298976, thumb: true, count: 4);
            // lsl #16 followed by asr #16 sign-extends the low half of R4 into R1. The carry is
            // bit 15, the last bit shifted out.
            ctx.R1 = ctx.R4 << 16;
            uint num230 = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)num230 < 0;
            ctx.Z = num230 == 0u;
            ctx.C = (ctx.R1 & (1 << 15)) != 0u;
            ctx.R1 = num230;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796, true); // bl
            ctx.R14 = 34298987u; // Return address for bl → 0x020B5C7A
            LibRecomp.ARM9.Recomp.PushActiveCall(34298986);
            Funcs.FUN_020CFDA4(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34298986))
                return; // Call trapped a block above this frame
        L_020B5C7A: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34298976, thumb: true, count: 4);
            // Slots 5 and 6 reread offsets 22 and 24, the same halfwords given to slots 1 and 2.
            uint num231 = ctx.R5; // Was: movs r0, r5
            uint spD0x00000000_1 = 0u;
            uint num232 = num231 + spD0x00000000_1; // Was: adds r0, r5, #0
            ctx.C = num232 < num231;
            ctx.V = (int)((num231 ^ num232) & (spD0x00000000_1 ^ num232)) < 0;
            ctx.R0 = num232;
            uint num233 = 5u;
            ctx.N = (int)num233 < 0;
            ctx.Z = num233 == 0u;
            ctx.R1 = num233;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728, true); // bl
            ctx.R14 = 34298995u; // Return address for bl → 0x020B5C82
            LibRecomp.ARM9.Recomp.PushActiveCall(34298994);
            Funcs.FUN_020D0918(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34298994))
                return; // Call trapped a block above this frame
        L_020B5C82: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34298976, thumb: true, count: 5);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 60); // ldr r2, [r5, #60]
            uint num237 = (uint)22;
            ctx.N = (int)num237 < 0;
            ctx.Z = num237 == 0u;
            ctx.R1 = num237;
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796, true); // bl
            ctx.R14 = 34299005u; // Return address for bl → 0x020B5C8C
            LibRecomp.ARM9.Recomp.PushActiveCall(34299004);
            Funcs.FUN_020CFDA4(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299004))
                return; // Call trapped a block above this frame
        L_020B5C8C: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34298976, thumb: true, count: 2) + LibRecomp.ARM9.CPUTiming.FetchCycles(34299008, thumb: true, count: 2);
            uint num239 = ctx.R5; // Was: movs r0, r5
            uint spD0x00000000_2 = 0u;
            uint num240 = num239 + spD0x00000000_2; // Was: adds r0, r5, #0
            ctx.C = num240 < num239;
            ctx.V = (int)((num239 ^ num240) & (spD0x00000000_2 ^ num240)) < 0;
            ctx.R0 = num240;
            uint num241 = 6u;
            ctx.N = (int)num241 < 0;
            ctx.Z = num241 == 0u;
            ctx.R1 = num241;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728, true); // bl
            ctx.R14 = 34299013u; // Return address for bl → 0x020B5C94
            LibRecomp.ARM9.Recomp.PushActiveCall(34299012);
            Funcs.FUN_020D0918(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299012))
                return; // Call trapped a block above this frame
        L_020B5C94: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299008, thumb: true, count: 5);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 60); // ldr r2, [r5, #60]
            uint num245 = (uint)24;
            ctx.N = (int)num245 < 0;
            ctx.Z = num245 == 0u;
            ctx.R1 = num245;
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796, true); // bl
            ctx.R14 = 34299023u; // Return address for bl → 0x020B5C9E
            LibRecomp.ARM9.Recomp.PushActiveCall(34299022);
            Funcs.FUN_020CFDA4(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299022))
                return; // Call trapped a block above this frame
        L_020B5C9E: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299008, thumb: true, count: 5);
            uint num247 = ctx.R5; // Was: movs r0, r5
            uint spD0x00000000_3 = 0u;
            uint num248 = num247 + spD0x00000000_3; // Was: adds r0, r5, #0
            ctx.C = num248 < num247;
            ctx.V = (int)((num247 ^ num248) & (spD0x00000000_3 ^ num248)) < 0;
            ctx.R0 = num248;
            // R6 = 4 outlives this call and names slot 4 again in both mode branches below;
            // changing it changes which slot they fetch.
            ctx.R1 = 4u; // movs r1, #4
            uint num249 = 4u; // Was: movs r6, #4
            ctx.N = (int)num249 < 0;
            ctx.Z = num249 == 0u;
            ctx.R6 = num249;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728, true); // bl
            ctx.R14 = 34299033u; // Return address for bl → 0x020B5CA8
            LibRecomp.ARM9.Recomp.PushActiveCall(34299032);
            Funcs.FUN_020D0918(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299032))
                return; // Call trapped a block above this frame
        L_020B5CA8: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299008, thumb: true, count: 4) + LibRecomp.ARM9.CPUTiming.FetchCycles(34299040, thumb: true, count: 1);
            // R4 = 26 is likewise kept and used for the later reread of offset 26. Slot 4 gets the
            // raw value, without the +10 applied for slot 3.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 60); // ldr r1, [r5, #60]
            uint num252 = (uint)26;
            ctx.N = (int)num252 < 0;
            ctx.Z = num252 == 0u;
            ctx.R4 = num252;
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R4);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796, true); // bl
            ctx.R14 = 34299043u; // Return address for bl → 0x020B5CB2
            LibRecomp.ARM9.Recomp.PushActiveCall(34299042);
            Funcs.FUN_020CFDA4(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299042))
                return; // Call trapped a block above this frame
        L_020B5CB2: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299040, thumb: true, count: 2);
            // R0 is FUN_020CFDA4's result for slot 4. Zero skips every mode adjustment and
            // continues at slot 12.
            uint num254 = ctx.R0;
            ctx.Z = num254 == 0u;
            if (ctx.Z) // beq
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34299120, true);
                goto L_020B5D00;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299040, thumb: true, count: 5);
            // The halfword at offset 20 is the mode. A value of 1 skips the slot-4 FUN_020CFD80
            // call but still runs the slot-5 and slot-6 FUN_020CFD88 calls.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 60); // ldr r1, [r5, #60]
            ctx.R0 = 20u; // movs r0, #20
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0); // ldrsh r0, [r1, r0]
            uint num258 = ctx.R0 - 1u; // Was: cmp r0, #1
            ctx.Z = num258 == 0u; // Was: cmp r0, #1
            if (ctx.Z) // beq
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34299092, true);
                goto L_020B5CE4;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299040, thumb: true, count: 3);
            // R1 still holds the table pointer from the load above, since no call intervenes.
            // Offset 26 is read fresh here rather than reused from slot 4's argument.
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R4); // ldsh r0, [r1, r4]
            uint num260 = ctx.R0 - 6u; // Was: cmp r0, #6
            ctx.Z = num260 == 0u; // Was: cmp r0, #6
            // When offset 26 holds 6, the path leads to FUN_020CFD80(slot-4 result, 15, 2); any
            // other value leads to FUN_020CFD80(slot-4 result, 15, 1).
            if (!ctx.Z) // bne
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34299076, true);
                goto L_020B5CD4;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299040, thumb: true, count: 4);
            ctx.R0 = ctx.R5; // Was: movs r0, r5
            uint num262 = ctx.R6;
            uint spD0x00000000_4 = 0u;
            uint num263 = num262 + spD0x00000000_4; // Was: adds r1, r6, #0
            ctx.N = (int)num263 < 0;
            ctx.Z = num263 == 0u;
            ctx.C = num263 < num262;
            ctx.V = (int)((num262 ^ num263) & (spD0x00000000_4 ^ num263)) < 0;
            ctx.R1 = num263;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728, true); // bl
            ctx.R14 = 34299071u; // Return address for bl → 0x020B5CCE
            LibRecomp.ARM9.Recomp.PushActiveCall(34299070);
            Funcs.FUN_020D0918(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299070))
                return; // Call trapped a block above this frame
        L_020B5CCE: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299040, thumb: true, count: 1) + LibRecomp.ARM9.CPUTiming.FetchCycles(34299072, thumb: true, count: 2);
            // Both branches leave R0, R1 and R2 set and then meet at the shared FUN_020CFD80 call.
            ctx.R1 = 15u; // movs r1, #15
            uint num267 = 2u; // Was: movs r2, #2
            ctx.N = (int)num267 < 0;
            ctx.Z = num267 == 0u;
            ctx.R2 = num267;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34299088, true);
            goto L_020B5CE0; // b
        L_020B5CD4:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299072, thumb: true, count: 4);
            ctx.R0 = ctx.R5; // Was: movs r0, r5
            uint num268 = ctx.R6;
            uint spD0x00000000_5 = 0u;
            uint num269 = num268 + spD0x00000000_5; // Was: adds r1, r6, #0
            ctx.N = (int)num269 < 0;
            ctx.Z = num269 == 0u;
            ctx.C = num269 < num268;
            ctx.V = (int)((num268 ^ num269) & (spD0x00000000_5 ^ num269)) < 0;
            ctx.R1 = num269;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728, true); // bl
            ctx.R14 = 34299085u; // Return address for bl → 0x020B5CDC
            LibRecomp.ARM9.Recomp.PushActiveCall(34299084);
            Funcs.FUN_020D0918(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299084))
                return; // Call trapped a block above this frame
        L_020B5CDC: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299072, thumb: true, count: 2);
            ctx.R1 = 15u; // movs r1, #15
            uint num270 = 1u; // Was: movs r2, #1
            ctx.N = (int)num270 < 0;
            ctx.Z = num270 == 0u;
            ctx.R2 = num270;
        // Reached from both mode branches; R2 is 2 or 1 depending on which branch ran.
        L_020B5CE0: // L0000: 0x020B5CCE
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299072, thumb: true, count: 2);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405760, true); // bl
            ctx.R14 = 34299093u; // Return address for bl → 0x020B5CE4
            LibRecomp.ARM9.Recomp.PushActiveCall(34299092);
            Funcs.FUN_020CFD80(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299092))
                return; // Call trapped a block above this frame
        // This is the target of the mode-1 skip as well as the return point of FUN_020CFD80.
        L_020B5CE4: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299072, thumb: true, count: 4);
            uint num271 = ctx.R5; // Was: movs r0, r5
            uint spD0x00000000_6 = 0u;
            uint num272 = num271 + spD0x00000000_6; // Was: adds r0, r5, #0
            ctx.C = num272 < num271;
            ctx.V = (int)((num271 ^ num272) & (spD0x00000000_6 ^ num272)) < 0;
            ctx.R0 = num272;
            uint num273 = 5u;
            ctx.N = (int)num273 < 0;
            ctx.Z = num273 == 0u;
            ctx.R1 = num273;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728, true); // bl
            ctx.R14 = 34299101u; // Return address for bl → 0x020B5CEC
            LibRecomp.ARM9.Recomp.PushActiveCall(34299100);
            Funcs.FUN_020D0918(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299100))
                return; // Call trapped a block above this frame
        L_020B5CEC: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299072, thumb: true, count: 2) + LibRecomp.ARM9.CPUTiming.FetchCycles(34299104, thumb: true, count: 1);
            // FUN_020CFD88(slot-5 result, 1); the same call follows for slot 6.
            uint num274 = 1u; // Was: movs r1, #1
            ctx.N = (int)num274 < 0;
            ctx.Z = num274 == 0u;
            ctx.R1 = num274;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405768, true); // bl
            ctx.R14 = 34299107u; // Return address for bl → 0x020B5CF2
            LibRecomp.ARM9.Recomp.PushActiveCall(34299106);
            Funcs.FUN_020CFD88(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299106))
                return; // Call trapped a block above this frame
        L_020B5CF2: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299104, thumb: true, count: 4);
            uint num275 = ctx.R5; // Was: movs r0, r5
            uint spD0x00000000_7 = 0u;
            uint num276 = num275 + spD0x00000000_7; // Was: adds r0, r5, #0
            ctx.C = num276 < num275;
            ctx.V = (int)((num275 ^ num276) & (spD0x00000000_7 ^ num276)) < 0;
            ctx.R0 = num276;
            uint num277 = 6u;
            ctx.N = (int)num277 < 0;
            ctx.Z = num277 == 0u;
            ctx.R1 = num277;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728, true); // bl
            ctx.R14 = 34299115u; // Return address for bl → 0x020B5CFA
            LibRecomp.ARM9.Recomp.PushActiveCall(34299114);
            Funcs.FUN_020D0918(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299114))
                return; // Call trapped a block above this frame
        L_020B5CFA: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299104, thumb: true, count: 3);
            uint num278 = 1u; // Was: movs r1, #1
            ctx.N = (int)num278 < 0;
            ctx.Z = num278 == 0u;
            ctx.R1 = num278;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405768, true); // bl
            ctx.R14 = 34299121u; // Return address for bl → 0x020B5D00
            LibRecomp.ARM9.Recomp.PushActiveCall(34299120);
            Funcs.FUN_020CFD88(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299120))
                return; // Call trapped a block above this frame
        // This is the target of the zero-result skip at slot 4. Slot 12 gets the halfword at
        // offset 28 on every path.
        L_020B5D00: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299104, thumb: true, count: 4);
            uint num279 = ctx.R5; // Was: movs r0, r5
            uint spD0x00000000_8 = 0u;
            uint num280 = num279 + spD0x00000000_8; // Was: adds r0, r5, #0
            ctx.C = num280 < num279;
            ctx.V = (int)((num279 ^ num280) & (spD0x00000000_8 ^ num280)) < 0;
            ctx.R0 = num280;
            uint num281 = 12u;
            ctx.N = (int)num281 < 0;
            ctx.Z = num281 == 0u;
            ctx.R1 = num281;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728, true); // bl
            ctx.R14 = 34299129u; // Return address for bl → 0x020B5D08
            LibRecomp.ARM9.Recomp.PushActiveCall(34299128);
            Funcs.FUN_020D0918(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299128))
                return; // Call trapped a block above this frame
        L_020B5D08: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299104, thumb: true, count: 4) + LibRecomp.ARM9.CPUTiming.FetchCycles(34299136, thumb: true, count: 1);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 60); // ldr r2, [r5, #60]
            uint num285 = (uint)28; // Was: ldsh r1, [r2, r1]
            ctx.N = (int)num285 < 0;
            ctx.Z = num285 == 0u;
            ctx.R1 = num285;
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R2 + ctx.R1);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796, true); // bl
            ctx.R14 = 34299139u; // Return address for bl → 0x020B5D12
            LibRecomp.ARM9.Recomp.PushActiveCall(34299138);
            Funcs.FUN_020CFDA4(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299138))
                return; // Call trapped a block above this frame
        L_020B5D12: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299136, thumb: true, count: 3);
            // R4 is a sticky flag starting at 0, R6 is the slot index 7..11 and R7 is the base
            // offset 18. Slots 7 to 11 therefore read offsets 32, 34, 36, 38 and 40.
            ctx.R4 = 0u; // movs r4, #0
            ctx.R6 = 7u; // movs r6, #7
            ctx.R7 = 18u; // movs r7, #18
        L_020B5D18: // L0000: 0x020B5D08
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299136, thumb: true, count: 4);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34299144);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34299144);
            ctx.R0 = ctx.R5; // Was: mov r0, r5
            uint num286 = ctx.R6; // Was: adds r1, r6, #0
            uint spD0x00000000_9 = 0u;
            uint num287 = num286 + spD0x00000000_9; // Was: adds r1, r6, #0
            ctx.N = (int)num287 < 0;
            ctx.Z = num287 == 0u;
            ctx.C = num287 < num286;
            ctx.V = (int)((num286 ^ num287) & (spD0x00000000_9 ^ num287)) < 0;
            ctx.R1 = num287;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408728, true); // bl
            ctx.R14 = 34299153u; // Return address for bl → 0x020B5D20
            LibRecomp.ARM9.Recomp.PushActiveCall(34299152);
            Funcs.FUN_020D0918(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299152))
                return; // Call trapped a block above this frame
        L_020B5D20: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299136, thumb: true, count: 6);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 60); // ldr r2, [r5, #60]
            ctx.R1 = ctx.R6 << 1;
            uint num290 = ctx.R2; // Was: adds r1, r2, r1
            uint num291 = ctx.R1;
            uint num292 = num290 + num291;
            ctx.N = (int)num292 < 0;
            ctx.Z = num292 == 0u;
            ctx.C = num292 < num290;
            ctx.V = (int)((num290 ^ num292) & (num291 ^ num292)) < 0;
            ctx.R1 = num292;
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R7);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405796, true); // bl
            ctx.R14 = 34299165u; // Return address for bl → 0x020B5D2C
            LibRecomp.ARM9.Recomp.PushActiveCall(34299164);
            Funcs.FUN_020CFDA4(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299164))
                return; // Call trapped a block above this frame
        L_020B5D2C: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299136, thumb: true, count: 2);
            // R4 becomes 1 when this result is nonzero and otherwise keeps its value, so once set
            // it stays set: R4 = R4 | (R0 != 0).
            uint num294 = ctx.R0;
            ctx.Z = num294 == 0u;
            uint num296;
            if (!ctx.Z) // bne
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34299172, true);
                goto L_020B5D34;
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299168, thumb: true, count: 2);
                num296 = ctx.R4;
                ctx.Z = num296 == 0u;
                if (ctx.Z) // beq
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34299176, true);
                    goto L_020B5D38;
                }
            }
        L_020B5D34:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299168, thumb: true, count: 2);
            ctx.R4 = 1u; // movs r4, #1
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34299178, true);
            goto L_020B5D3A; // b
        L_020B5D38:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299168, thumb: true, count: 1);
            ctx.R4 = 0u; // movs r4, #0
        L_020B5D3A:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299168, thumb: true, count: 3);
            ctx.R6 = ctx.R6 + 1u; // Was: adds r6, #1
            uint num297 = ctx.R6; // Was: cmp r6, #11
            uint num298 = 11u; // Was: cmp r6, #11
            uint num299 = num297 - num298; // Was: cmp r6, #11
            ctx.N = (int)num299 < 0;
            ctx.Z = num299 == 0u;
            ctx.V = (int)((num297 ^ num298) & (num297 ^ num299)) < 0;
            // ble loops while R6 ≤ 11 (signed), giving five passes; R6 leaves the loop at 12.
            if (!(ctx.N == ctx.V && !ctx.Z)) // ble
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34299144, true);
                goto L_020B5D18;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299168, thumb: true, count: 2);
            uint num300 = ctx.R4; // Was: cmp r4, #0
            uint num301 = 0u; // Was: cmp r4, #0
            uint num302 = num300 - num301; // Was: cmp r4, #0
            ctx.Z = num302 == 0u; // Was: cmp r4, #0
            ctx.C = num300 >= num301; // Was: cmp r4, #0
            ctx.V = (int)((num300 ^ num301) & (num300 ^ num302)) < 0; // Was: cmp r4, #0
            // If none of slots 7 to 11 returned a nonzero result, the FUN_020CF4CC call is
            // skipped.
            if (ctx.Z) // beq
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34299208, true);
                goto L_020B5D46;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299168, thumb: true, count: 6) + LibRecomp.ARM9.CPUTiming.FetchCycles(34299200, thumb: true, count: 4);
            // FUN_020CF4CC gets R0–R3 = (word at object+20, 14, 19, 0), plus three more arguments
            // on the stack at R13: 0, 5, 5.
            ctx.R3 = 0u; // movs r3, #0
            // These three words are where the prologue saved R1–R3. The epilogue reloads R1–R3
            // from them, so whenever this branch runs, R1–R3 come back as 0, 5, 5.
            Memory.Write32(ctx.R13, ctx.R3);
            ctx.R0 = 5u; // movs r0, #5
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 20); // ldr r0, [r5, #20]
            ctx.R1 = 14u; // movs r1, #14
            uint num303 = 19u; // Was: movs r2, #19
            ctx.N = (int)num303 < 0;
            ctx.Z = num303 == 0u;
            ctx.R2 = num303;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34403532, true); // bl
            ctx.R14 = 34299209u; // Return address for bl → 0x020B5D46
            LibRecomp.ARM9.Recomp.PushActiveCall(34299208);
            Funcs.FUN_020CF4CC(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299208))
                return; // Call trapped a block above this frame
        L_020B5D46: // Inside block 0x020B5C1C
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34299200, thumb: true, count: 3);
            uint num304 = ctx.R5; // Was: movs r0, r5
            uint spD0x00000000_10 = 0u;
            uint num305 = num304 + spD0x00000000_10; // Was: adds r0, r5, #0
            ctx.N = (int)num305 < 0;
            ctx.Z = num305 == 0u;
            ctx.C = num305 < num304;
            ctx.V = (int)((num304 ^ num305) & (spD0x00000000_10 ^ num305)) < 0;
            ctx.R0 = num305;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408764, true); // bl
            ctx.R14 = 34299215u; // Return address for bl → 0x020B5D4C
            LibRecomp.ARM9.Recomp.PushActiveCall(34299214);
            // FUN_020D093C(object) runs on every path, whatever the mode and the flag.
            Funcs.FUN_020D093C(ctx); // bl
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34299214))
                return; // Call trapped a block above this frame
        L_020B5D4C: // Inside block 0x020B5C1C
            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34299200, thumb: true, count: 1);
            // pop {r1-r7, pc} restores R1–R7 from the frame and takes the return address from the
            // top word. R13 goes back up by 32.
            uint spBE = ctx.R13;
            uint addrBE = spBE;
            ctx.R1 = Memory.Read32(addrBE);
            ctx.R2 = Memory.Read32(addrBE + 4);
            ctx.R3 = Memory.Read32(addrBE + 8);
            ctx.R4 = Memory.Read32(addrBE + 12);
            ctx.R5 = Memory.Read32(addrBE + 16);
            ctx.R6 = Memory.Read32(addrBE + 20);
            ctx.R7 = Memory.Read32(addrBE + 24);
            uint lr_1004 = Memory.Read32(addrBE + 28);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addrBE, 8, false);
            ctx.R13 = spBE + 32;
            // bx lr
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr_1004, (lr_1004 & 1u) != 0u);
            // A popped return address equal to the caller's is a plain return. Any other value
            // means the saved LR slot was changed, and control goes there instead.
            if ((lr_1004 & ~1u) != lr_1005) // bx lr
            {
                uint lr_1003 = lr_1004 & ~1u;
                // A return address inside this function resumes at the matching label instead of
                // re-entering from the start.
                switch (lr_1003)
                {
                    case 34298928: goto L_020B5C40;
                    case 34298968: goto L_020B5C68;
                    case 34298970: goto L_020B5C6A;
                    case 34299076: goto L_020B5CD4;
                    case 34299088: goto L_020B5CE0;
                    case 34299092: goto L_020B5CE4;
                    case 34299120: goto L_020B5D00;
                    case 34299144: goto L_020B5D18;
                    case 34299172: goto L_020B5D34;
                    case 34299176: goto L_020B5D38;
                    case 34299178: goto L_020B5D3A;
                    case 34299208: goto L_020B5D46;
                }
                // One unsigned compare checks both bounds. Anything below 34298910 wraps to a huge
                // value (34298900 - 34298910 = 4294967286) and fails the < 306 test. An address
                // inside the body that has no label is an error.
                if ((lr_1004 & ~1u) - 34298910 < 306u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B5C1C", 34299214u, lr_1004);
                // R14 is read before IndirectJump runs other code, so TailJump gets its value from
                // before the jump, together with the entry return address.
                uint lr_1006 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, lr_1004);
                LibRecomp.ARM9.Recomp.TailJump(ctx, lr_1006, lr_1005);
            }
            // As bx does, CPSR bit 5 (Thumb state) is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lr_1004 & 1u) << 5), 0xFF); // bx lr
        }
    }
}
